/*
 * Test fixture that builds a fresh working folder holding a SQLite database made from
 * products_table.sql and a tags file, then points the process at it through the current directory
 * and environment variables. The constructor must run before open_scanner, so the form starts
 * under that folder and variables. The static helpers drive Scanner_Form and NewPrd_Form through
 * reflection on their fields and methods. answering uses a timer to close message boxes while an
 * action runs. Dispose closes every open form, restores the directory and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using RFID_2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFID_2.Tests
{
    /// <summary>
    /// A working folder as the start script lays it: the local database made from the schema and
    /// the reader's field in a tags file. The Scanner window is opened on it, as Program.Main does.
    /// </summary>
    public class Warehouse : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each fixture gets its own folder
        /// under the temp path.
        /// </summary>
        public readonly string dir = Path.Combine(Path.GetTempPath(), "rfid_2_" + Guid.NewGuid().ToString("N"));
        public readonly string tags_file;
        /// <summary>
        /// Captured at construction so Dispose can put the process back where it started.
        /// </summary>
        readonly string start_dir = Environment.CurrentDirectory;

        public Warehouse(params string[] tags)
        {
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "products_table.sql"));
            // SQLite creates a missing database file on open but not its folder, so "Flash Disk"
            // must exist before execute runs the schema.
            Directory.CreateDirectory(Path.Combine(dir, "Flash Disk"));
            execute(schema);
            tags_file = Path.Combine(dir, "tags.txt");
            File.WriteAllLines(tags_file, tags);
            Environment.SetEnvironmentVariable("AT570UHF_TAGS", tags_file);
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
            Environment.CurrentDirectory = dir;
            // Program's insertion list and counter are static and outlive a fixture. They are
            // reset here, and tests run one at a time because this state and the environment are
            // process-wide.
            Program.insertions.Clear();
            Program.number_of_insertions = 0;
        }

        public void execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(dir, "Flash Disk", "product_info_db.sdf")))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                // Values bind by position: the first argument becomes @0, the second @1, and so
                // on, matching the placeholders in add_product.
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@" + i, values[i]);
                }
                command.ExecuteNonQuery();
            }
        }

        public void add_product(string code, string epc, string name, string location, DateTime expiry, string status)
        {
            // Expiry is stored as text to the minute, so seconds are dropped.
            execute("INSERT INTO products_table VALUES (@0, @1, @2, @3, @4, @5)", code, epc, name, location, expiry.ToString("yyyy-MM-dd HH:mm"), status);
        }

        public static List<string[]> rows(string database, string sql)
        {
            List<string[]> found = new List<string[]>();
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Every column comes back as a string, and a NULL column becomes an empty
                        // string through Convert.ToString.
                        found.Add(Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i))).ToArray());
                    }
                }
            }
            return found;
        }

        public List<string[]> products()
        {
            // The expiration date is cast to text so tests compare it in the same form add_product
            // wrote.
            return rows(Path.Combine(dir, "Flash Disk", "product_info_db.sdf"), "SELECT product_code, epc, product_name, storage_location, CAST(expiration_date AS TEXT), status FROM products_table");
        }

        public Scanner_Form open_scanner()
        {
            Scanner_Form scanner = new Scanner_Form();
            scanner.Show();
            return scanner;
        }

        /// <summary>
        /// Pulls the scanner's trigger (Keys.F19), which Mono's X keyboard cannot send.
        /// </summary>
        public static void scan(Scanner_Form scanner)
        {
            // OnKeyDown is protected, so it is called by reflection with the F19 key, skipping
            // normal key routing.
            typeof(Scanner_Form).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scanner, new object[] { new KeyEventArgs(Keys.F19) });
        }

        /// <summary>
        /// Checks the tag at the given place of the scanner's list.
        /// </summary>
        public static void check(Scanner_Form scanner, int index)
        {
            scanner.listBox1.SelectedIndex = index;
            // The selection is set first, so the CheckPrd click runs with the chosen index.
            click(scanner, "CheckPrd");
        }

        public static T control<T>(Form form, string name)
        {
            // Public and non-public fields are both searched; a wrong name makes GetField return
            // null and the cast or call fails.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static void click(Form form, string button)
        {
            control<Button>(form, button).PerformClick();
        }

        public static void fill(NewPrd_Form form, string epc_value, string code, string name, string location)
        {
            form.epc_textBox.Text = epc_value;
            control<TextBox>(form, "code_textBox").Text = code;
            control<TextBox>(form, "name_textBox").Text = name;
            control<TextBox>(form, "location_textBox").Text = location;
        }

        public static T open<T>() where T : Form
        {
            // Gives the most recently opened form of that type, or null when none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        /// <summary>
        /// Runs the action and answers every message box it opens, as a user who reads it and
        /// presses OK; gives the texts shown.
        /// </summary>
        public static List<string> answering(Action action)
        {
            List<string> shown = new List<string>();
            using (Timer timer = new Timer())
            {
                // The Windows Forms timer ticks on the UI thread every 50 ms, which keeps firing
                // while a modal message box runs its own loop.
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The list is copied first because closing a box changes Application.OpenForms
                    // during the loop.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                // The action runs synchronously; disposing the timer afterward stops further
                // ticks.
                action();
            }
            return shown;
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            // The directory is restored before deletion so the process is not standing in the
            // folder being removed.
            Environment.CurrentDirectory = start_dir;
            Directory.Delete(dir, true);
        }
    }
}
