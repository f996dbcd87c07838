/*
 * Tests the new-product form opened by the scanner's NewPrd button, with fill writing its EPC,
 * code, name and location fields. Submitting must add one row to the local products table and the
 * same six fields to Program.insertions. The button's enabling, the status that follows the picked
 * date and three refusals are checked too; each refusal leaves both the table and the session list
 * untouched.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RFID_2;
using Xunit;
using static RFID_2.Tests.Warehouse;

namespace RFID_2.Tests
{
    public class NewProductTests
    {
        const string epc = "3034257BF7194E4000001A85ABCD";

        static NewPrd_Form open_add_product(Warehouse warehouse)
        {
            click(warehouse.open_scanner(), "NewPrd");
            return open<NewPrd_Form>();
        }

        [Fact]
        public void submit_inserts_the_product_and_records_it_for_the_session()
        {
            using (Warehouse warehouse = new Warehouse())
            {
                NewPrd_Form form = open_add_product(warehouse);
                fill(form, epc, "P100", "Milk", "PBA01");

                Assert.Equal(new[] { "Database was successfully updated." }, answering(() => click(form, "submit_button")));
                // The date picker is left at its default, so the expected expiry is today at 00:00
                // in this format and the status is Expired.
                string[] row = { "P100", epc, "Milk", "PBA01", DateTime.Today.ToString("yyyy-MM-dd HH:mm"), "Expired" };
                Assert.Equal(row, warehouse.products().Single());
                // Program.insertions and number_of_insertions are static, so these checks hold
                // only if each test starts with them empty and zero.
                Assert.Equal(row, Program.insertions.Single());
                Assert.Equal(1, Program.number_of_insertions);
                Assert.Equal("", form.epc_textBox.Text);
            }
        }

        [Fact]
        public void submit_is_enabled_only_when_epc_code_name_and_location_are_filled()
        {
            using (Warehouse warehouse = new Warehouse())
            {
                NewPrd_Form form = open_add_product(warehouse);
                Button submit = control<Button>(form, "submit_button");
                // A location of one space counts as not filled, so the button stays off until a
                // real location is typed.
                fill(form, epc, "P100", "Milk", " ");
                Assert.False(submit.Enabled);
                control<TextBox>(form, "location_textBox").Text = "PBA01";
                Assert.True(submit.Enabled);
                form.epc_textBox.Text = "";
                Assert.False(submit.Enabled);
            }
        }

        [Fact]
        public void date_picker_colours_the_status()
        {
            using (Warehouse warehouse = new Warehouse())
            {
                NewPrd_Form form = open_add_product(warehouse);
                DateTimePicker picker = control<DateTimePicker>(form, "dateTimePicker1");
                TextBox status = control<TextBox>(form, "status_textBox");
                picker.Value = DateTime.Today.AddDays(3);
                Assert.Equal("Healthy", status.Text);
                Assert.Equal(Color.LawnGreen, status.BackColor);
                picker.Value = DateTime.Today;
                Assert.Equal("Expired", status.Text);
                Assert.Equal(Color.Red, status.BackColor);
            }
        }

        [Fact]
        public void submit_refuses_an_existing_code_an_unknown_location_and_a_short_epc()
        {
            using (Warehouse warehouse = new Warehouse())
            {
                warehouse.add_product("P100", epc, "Milk", "PBA01", DateTime.Today, "Expired");
                NewPrd_Form form = open_add_product(warehouse);

                // The code P100 is taken while the EPC is new, so the refusal is for the code, and
                // the message names the stored product's EPC, code, name and location; StartsWith
                // allows more text after them.
                fill(form, "3034257BF7194E4000001A85ABCE", "P100", "Rice", "GCE01");
                string shown = answering(() => click(form, "submit_button")).Single();
                Assert.StartsWith("Product already exists \nEPC: " + epc + "\nProduct Code: P100\nProduct Name: Milk\nStorage Location: PBA01", shown);

                // GCE1 is refused as a location, and the refusal also empties the location field.
                fill(form, "3034257BF7194E4000001A85ABCE", "P200", "Rice", "GCE1");
                Assert.Equal(new[] { "Invalid Storage Location" }, answering(() => click(form, "submit_button")));
                Assert.Equal("", control<TextBox>(form, "location_textBox").Text);

                // This EPC has 26 characters, two short of the 28 the message asks for.
                fill(form, "3034257BF7194E4000001A85AB", "P200", "Rice", "GCE01");
                Assert.Equal(new[] { "Invalid EPC Format.\nEPC Should Consist of Exactly 28 Characters." }, answering(() => click(form, "submit_button")));
                Assert.Single(warehouse.products());
                Assert.Empty(Program.insertions);
            }
        }
    }
}
