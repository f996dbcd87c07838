/*
 * Tests the tag-edit form: each test builds a Warehouse with the given tags, scans them into the
 * scanner's list, selects the first and opens Alter_epc through alt_button. A valid serial must be
 * written into the tag, so that clearing and rescanning reads the new code in the first tag's
 * place. Input of the wrong length must leave the tags file and the result field unchanged.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RFID_2;
using Xunit;
using static RFID_2.Tests.Warehouse;

namespace RFID_2.Tests
{
    public class EditEpcTests
    {
        const string epc = "3034257BF7194E4000001A85ABCD";

        static Alter_epc edit_first_tag(Scanner_Form scanner)
        {
            scan(scanner);
            scanner.listBox1.SelectedIndex = 0;
            click(scanner, "alt_button");
            return open<Alter_epc>();
        }

        [Fact]
        public void modify_writes_the_serial_into_the_tag_and_a_new_scan_reads_it()
        {
            using (Warehouse warehouse = new Warehouse(epc, "3034257BF7194E4000001A85ABCE"))
            {
                Scanner_Form scanner = warehouse.open_scanner();
                Alter_epc edit = edit_first_tag(scanner);
                Assert.Equal(epc, edit.epc_textBox.Text);

                control<TextBox>(edit, "new_val_textBox").Text = "000000000042";
                click(edit, "modify_button");
                // The serial takes the last twelve of the 28 characters: 3034257BF7194E40 is kept
                // and 00001A85ABCD becomes 000000000042.
                Assert.Equal("3034257BF7194E40000000000042", edit.newEpc_textBox.Text);

                click(scanner, "ClearBtn");
                scan(scanner);
                Assert.Equal(new[] { "3034257BF7194E40000000000042", "3034257BF7194E4000001A85ABCE" }, scanner.listBox1.Items.Cast<string>());
            }
        }

        [Fact]
        public void a_serial_that_is_not_twelve_characters_once_trimmed_is_refused()
        {
            using (Warehouse warehouse = new Warehouse(epc))
            {
                Alter_epc edit = edit_first_tag(warehouse.open_scanner());
                TextBox serial = control<TextBox>(edit, "new_val_textBox");
                serial.Text = "00000000042";
                Assert.False(control<Button>(edit, "modify_button").Enabled);

                // With the trailing space the text is twelve characters long, enough to enable the
                // button, but trimmed it is eleven, so the click is refused.
                serial.Text = "00000000042 ";
                Assert.Equal(new[] { "Serial Number requires 12 digits." }, answering(() => click(edit, "modify_button")));
                Assert.Equal(new[] { epc }, File.ReadAllLines(warehouse.tags_file));
                Assert.Equal("", edit.newEpc_textBox.Text);
            }
        }
    }
}
