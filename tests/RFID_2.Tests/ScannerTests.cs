/*
 * Tests the scanner form. Each Warehouse puts the given codes in the reader's field, and the
 * scanner's list, its buttons and the forms it opens are checked after scanning, selecting,
 * removing, clearing and checking tags. One test starts the program through Program.Main itself.
 * Another reads straight from the static reader to see it stop answering once the form is closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RFID_2;
using Xunit;
using static RFID_2.Tests.Warehouse;

namespace RFID_2.Tests
{
    public class ScannerTests
    {
        const string epc = "3034257BF7194E4000001A85ABCD";

        [Fact]
        public void start_opens_the_scanner_with_the_reader_on()
        {
            using (new Warehouse(epc))
            using (Timer timer = new Timer())
            {
                List<string> read = null;
                // Application.Run in Main blocks until the scanner closes, so the test's steps run
                // in a Windows Forms timer tick on its message loop. Stopping the timer first
                // keeps the tick to one run, and closing the main form ends Application.Run so
                // Main returns to the assertion.
                timer.Tick += delegate
                {
                    timer.Stop();
                    Scanner_Form scanner = open<Scanner_Form>();
                    scan(scanner);
                    read = scanner.listBox1.Items.Cast<string>().ToList();
                    scanner.Close();
                };
                timer.Start();
                Program.Main();
                // read stays null if the tick never ran, which fails this assertion.
                Assert.Equal(new[] { epc }, read);
            }
        }

        [Fact]
        public void scan_lists_each_tag_in_the_field_and_skips_blank_reads()
        {
            // The empty middle line is a tag whose read gives an empty string; the list must keep
            // only the two real codes.
            using (Warehouse warehouse = new Warehouse(epc, "", "3034257BF7194E4000001A85ABCE"))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                scan(scanner);
                Assert.Equal(new[] { epc, "3034257BF7194E4000001A85ABCE" }, scanner.listBox1.Items.Cast<string>());
            }
        }

        [Fact]
        public void list_selection_enables_actions_remove_drops_the_tag_and_clear_all_empties()
        {
            using (Warehouse warehouse = new Warehouse(epc, "3034257BF7194E4000001A85ABCE"))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                scan(scanner);
                Assert.False(control<Button>(scanner, "CheckPrd").Enabled);
                scanner.listBox1.SelectedIndex = 0;
                Assert.True(control<Button>(scanner, "CheckPrd").Enabled);
                Assert.True(control<Button>(scanner, "alt_button").Enabled);

                // With nothing selected, remove shows a message and keeps both items.
                scanner.listBox1.SelectedIndex = -1;
                Assert.Equal(new[] { "No Item Selected." }, answering(() => click(scanner, "remove_button")));
                Assert.Equal(2, scanner.listBox1.Items.Count);
                scanner.listBox1.SelectedIndex = 0;
                click(scanner, "remove_button");
                Assert.Equal(new[] { "3034257BF7194E4000001A85ABCE" }, scanner.listBox1.Items.Cast<string>());
                scanner.listBox1.SelectedIndex = 0;
                click(scanner, "remove_button");
                Assert.Empty(scanner.listBox1.Items);
                // Emptying the list by removal turns the selection-dependent buttons off again.
                Assert.False(control<Button>(scanner, "CheckPrd").Enabled);
                Assert.False(control<Button>(scanner, "alt_button").Enabled);
                Assert.False(control<Button>(scanner, "remove_button").Enabled);

                scan(scanner);
                scanner.listBox1.SelectedIndex = 0;
                // ClearBtn with an item selected still empties the list and disables the buttons.
                click(scanner, "ClearBtn");
                Assert.Empty(scanner.listBox1.Items);
                Assert.False(control<Button>(scanner, "CheckPrd").Enabled);
                Assert.False(control<Button>(scanner, "remove_button").Enabled);
            }
        }

        [Fact]
        public void check_product_shows_a_known_tag_with_its_status_colour()
        {
            using (Warehouse warehouse = new Warehouse(epc, "3034257BF7194E4000001A85ABCE"))
            {
                warehouse.add_product("P100", epc, "Milk", "PBA01", DateTime.Today, "Expired");
                warehouse.add_product("P200", "3034257BF7194E4000001A85ABCE", "Rice", "GCE01", DateTime.Today.AddDays(1), "Healthy");
                Scanner_Form scanner = warehouse.open_scanner();
                scan(scanner);

                check(scanner, 0);
                Results_Form result = open<Results_Form>();
                // The expiry is shown through DateTime's default ToString, so the expected text
                // follows the current culture and includes a midnight time.
                Assert.Equal(new[] { "P100", "Milk", epc, DateTime.Today.ToString(), "PBA01", "Expired" },
                    new[] { result.code_textBox.Text, result.name_textBox.Text, result.epc_textBox.Text, result.exp_textBox.Text, result.location_textBox.Text, result.status_textBox.Text });
                // Expired shows on red and Healthy, for the tag expiring tomorrow, on green; a
                // check also enables adding to the path.
                Assert.Equal(Color.Red, result.status_textBox.BackColor);
                Assert.True(control<Button>(scanner, "add_to_path_button").Enabled);

                check(scanner, 1);
                Assert.Equal(Color.LawnGreen, open<Results_Form>().status_textBox.BackColor);
            }
        }

        [Fact]
        public void check_product_of_an_unknown_tag_offers_to_add_it()
        {
            using (Warehouse warehouse = new Warehouse(epc))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                scan(scanner);

                check(scanner, 0);
                Add_Product_Form confirm = open<Add_Product_Form>();
                Assert.StartsWith("Product does not exist.", confirm.confirm_label.Text);
                // No closes the prompt without opening anything; Yes closes it too and opens the
                // product form with the tag code already filled in.
                click(confirm, "no_button");
                Assert.Null(open<Add_Product_Form>());

                check(scanner, 0);
                click(open<Add_Product_Form>(), "yes_button");
                Assert.Null(open<Add_Product_Form>());
                Assert.Equal(epc, open<NewPrd_Form>().epc_textBox.Text);
            }
        }

        [Fact]
        public void close_closes_the_reader_and_powers_it_off()
        {
            using (Warehouse warehouse = new Warehouse(epc))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                List<string> read = new List<string>();
                // The handler is added to the static reader directly, so this list sees reads made
                // outside the form; with one tag, one read adds one entry.
                Scanner_Form.RFID.GetMemoryData += read.Add;
                Scanner_Form.RFID.AT570UHF_ReadUID(AT570UHF_NET.AT570UHF_NET.UIDREAD_CODE.AT570UHF_READEPC);
                Assert.Single(read);

                click(scanner, "CloseBtn");
                // AT570UHF_ReadUID raises nothing unless the reader is open, which both
                // AT570UHF_Close and AT570UHF_PowerOFF end, so a second entry would mean the form
                // left it open.
                Scanner_Form.RFID.AT570UHF_ReadUID(AT570UHF_NET.AT570UHF_NET.UIDREAD_CODE.AT570UHF_READEPC);
                Assert.Single(read);
                Assert.Null(open<Scanner_Form>());
            }
        }
    }
}
