// Stand-in browser engine for Mono's WebBrowser control, which loads the assembly mono-webkit when
// MONO_BROWSER_ENGINE=webkit (the Gecko engine is not served here). It draws no page: Go(url)
// makes the HTTP GET, which is what End Session needs of Navi's browser.
using System;
using System.Net;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
#pragma warning disable 67
    public class WebBrowser : IWebBrowser, INavigation
    {
        bool initialized;

        public bool Initialized { get { return initialized; } }
        /// <summary>
        /// Window and Document are always null in this stub, whereas a rendering engine gives the
        /// loaded page's DOM.
        /// </summary>
        public IWindow Window { get { return null; } }
        public IDocument Document { get { return null; } }
        public bool Offline { get; set; }
        public INavigation Navigation { get { return this; } }

        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        public bool Load(IntPtr handle, int width, int height)
        {
            initialized = true;
            return true;
        }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void ExecuteScript(string script) { }

        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Reload() { }
        public void Reload(ReloadOption option) { }
        public void Stop() { }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }

        public void Go(string url)
        {
            // The GET runs synchronously and its body is dropped, so Go returns only after the
            // response or failure and raises no load event; a real engine starts the load,
            // returns, and reports progress through those events.
            using (WebClient client = new WebClient())
            {
                try
                {
                    client.DownloadString(url);
                }
                catch (WebException)
                {
                    // As in a browser, a page that cannot be reached is not the caller's error.
                }
            }
        }

        public void Go(string url, LoadFlags flags)
        {
            Go(url);
        }
    }
}
