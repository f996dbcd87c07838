/*
 * Tests ending a session against a real HTTP server. RemoteServer runs PHP's built-in server on
 * the stubs/remote_server folder, with its table in the warehouse folder. Products added after
 * Start Session must reach that table exactly as they stand locally, the session list must be
 * emptied and Navi must open. With nothing added, only a message appears.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RFID_2;
using Xunit;
using static RFID_2.Tests.Warehouse;

namespace RFID_2.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// The stand-in remote server on the address of the tests' App.config, its table in the
        /// warehouse folder.
        /// </summary>
        sealed class RemoteServer : IDisposable
        {
            public readonly string database;
            readonly Process php;

            public RemoteServer(Warehouse warehouse)
            {
                string root = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up from the test binaries' folder, one directory at a time, until one
                // holds stubs/remote_server.
                while (!Directory.Exists(Path.Combine(root, "stubs", "remote_server")))
                {
                    root = Path.GetDirectoryName(root.TrimEnd('/'));
                }
                database = Path.Combine(warehouse.dir, "remote_db.sqlite");
                ProcessStartInfo start = new ProcessStartInfo("php", "-S 127.0.0.1:8089 -t \"" + Path.Combine(root, "stubs", "remote_server") + "\"");
                start.UseShellExecute = false;
                start.RedirectStandardError = true;
                // The server process gets the database path through REMOTE_DB, which puts the
                // remote table inside this test's warehouse folder.
                start.EnvironmentVariables["REMOTE_DB"] = database;
                php = Process.Start(start);
                // Polls until the server accepts a TCP connection, sleeping 100 ms between tries.
                // After 100 failures the when filter is false, so the SocketException escapes and
                // the constructor fails after about ten seconds.
                for (int tries = 0; ; tries++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", 8089).Close();
                        break;
                    }
                    catch (SocketException) when (tries < 100)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            public void Dispose()
            {
                // WaitForExit after Kill makes sure the process has ended before the Warehouse,
                // disposed next by the outer using, is disposed.
                php.Kill();
                php.WaitForExit();
            }
        }

        static void add_product(Scanner_Form scanner, string epc, string code, DateTime expiry)
        {
            click(scanner, "NewPrd");
            NewPrd_Form form = open<NewPrd_Form>();
            fill(form, epc, code, "Milk Powder", "PBA01");
            control<DateTimePicker>(form, "dateTimePicker1").Value = expiry;
            // answering takes the success message so it does not hold up the test, and back_button
            // is pressed before the next NewPrd click.
            answering(() => click(form, "submit_button"));
            click(form, "back_button");
        }

        [Fact]
        public void end_session_sends_the_products_added_in_the_session_to_the_remote_server()
        {
            using (Warehouse warehouse = new Warehouse())
            using (RemoteServer server = new RemoteServer(warehouse))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                click(scanner, "start_session_button");
                add_product(scanner, "3034257BF7194E4000001A85ABCD", "P100", DateTime.Today.AddDays(30));
                add_product(scanner, "3034257BF7194E4000001A85ABCE", "P200", DateTime.Today);

                Assert.Equal(new[] { "Session is over. Updating Remote Database..." }, answering(() => click(scanner, "end_session_button")));
                // Rows are compared as '|'-joined strings, so the remote table must hold the same
                // columns, in the same order, as the local one.
                Assert.Equal(warehouse.products().Select(row => string.Join("|", row)),
                    Warehouse.rows(server.database, "SELECT * FROM products_table").Select(row => string.Join("|", row)));
                // Thirty days ahead gives Healthy and today gives Expired.
                Assert.Equal(new[] { "Healthy", "Expired" }, warehouse.products().Select(row => row[5]));
                Assert.NotNull(open<Navi>());
                Assert.Empty(Program.insertions);
            }
        }

        [Fact]
        public void end_session_with_nothing_added_says_so()
        {
            using (Warehouse warehouse = new Warehouse())
            {
                Scanner_Form scanner = warehouse.open_scanner();
                click(scanner, "start_session_button");
                Assert.Equal(new[] { "Session is over. No products added to Database." }, answering(() => click(scanner, "end_session_button")));
                Assert.Null(open<Navi>());
            }
        }
    }
}
