/*
 * Tests route planning. scanner_with_products stores two products at the given locations and scans
 * both tags, and add_to_path checks one listed tag and adds its location to the plan. The route
 * shown must pass through the warehouse locations between the added ones, and ShortestPath's next
 * button must mark its stops one at a time. Graph is also tested alone on a small weighted graph.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RFID_2;
using Xunit;
using static RFID_2.Tests.Warehouse;

namespace RFID_2.Tests
{
    public class PathTests
    {
        const string epc = "3034257BF7194E4000001A85ABCD";
        const string epc2 = "3034257BF7194E4000001A85ABCE";

        static Scanner_Form scanner_with_products(Warehouse warehouse, string location, string location2)
        {
            warehouse.add_product("P100", epc, "Milk", location, DateTime.Today.AddDays(5), "Healthy");
            warehouse.add_product("P200", epc2, "Rice", location2, DateTime.Today.AddDays(5), "Healthy");
            Scanner_Form scanner = warehouse.open_scanner();
            scan(scanner);
            return scanner;
        }

        static void add_to_path(Scanner_Form scanner, int index)
        {
            check(scanner, index);
            click(scanner, "add_to_path_button");
        }

        [Fact]
        public void shortest_path_lists_the_route_through_the_added_locations_and_next_marks_it_one_by_one()
        {
            using (Warehouse warehouse = new Warehouse(epc, epc2))
            {
                Scanner_Form scanner = scanner_with_products(warehouse, "PBA01", "ZLPA01");
                add_to_path(scanner, 0);
                // After one location is added, the add button is off again until the next check,
                // while the route button is on.
                Assert.False(control<Button>(scanner, "add_to_path_button").Enabled);
                Assert.True(control<Button>(scanner, "show_shortest_button").Enabled);
                add_to_path(scanner, 1);

                // PBA01 (H) to ZLPA01 (A) goes H-G-C-A, 3+2+5.
                string nl = Environment.NewLine;
                // Each stop is followed by a newline, the last one included, and these four stops
                // are the ones next_button walks through below.
                Assert.Equal(new[] { "PBA01" + nl + "ZLPK08" + nl + "ZLPC09" + nl + "ZLPA01" + nl }, answering(() => click(scanner, "show_shortest_button")));
                ShortestPath path = open<ShortestPath>();
                click(path, "next_button");
                Assert.Equal(Color.LawnGreen, control<TextBox>(path, "PBA01_textBox").BackColor);
                Assert.NotEqual(Color.LawnGreen, control<TextBox>(path, "ZLPA01_textBox").BackColor);
                // After three presses one stop is still unmarked, so the button stays on; the
                // fourth press marks ZLPA01 and turns the button off.
                click(path, "next_button");
                click(path, "next_button");
                Assert.True(control<Button>(path, "next_button").Enabled);
                click(path, "next_button");
                Assert.Equal(Color.LawnGreen, control<TextBox>(path, "ZLPA01_textBox").BackColor);
                Assert.False(control<Button>(path, "next_button").Enabled);
                click(path, "close_button");
                Assert.Null(open<ShortestPath>());
            }
        }

        [Fact]
        public void an_unknown_location_alerts_and_clear_all_drops_the_planned_path()
        {
            using (Warehouse warehouse = new Warehouse(epc, epc2))
            {
                Scanner_Form scanner = scanner_with_products(warehouse, "PBA01", "XYZ01");
                add_to_path(scanner, 0);
                // XYZ01 is not a location the path knows, so adding it raises the alert.
                Assert.Equal(new[] { "Invalid Location Detected" }, answering(() => add_to_path(scanner, 1)));

                // ClearBtn empties the plan as well as the list, so after a rescan only PBA01 is
                // on the route.
                click(scanner, "ClearBtn");
                Assert.False(control<Button>(scanner, "show_shortest_button").Enabled);
                scan(scanner);
                add_to_path(scanner, 0);
                Assert.Equal(new[] { "PBA01" + Environment.NewLine }, answering(() => click(scanner, "show_shortest_button")));
            }
        }

        [Fact]
        public void graph_gives_the_route_from_start_to_finish_and_null_for_a_finish_that_is_not_a_vertex()
        {
            Graph graph = new Graph();
            // Each edge is given from both ends. From A, going via C costs 5+2=7 and going via B
            // costs 10+1=11, so the route is A, C, G.
            graph.add_vertex('A', new Dictionary<char, int> { { 'B', 10 }, { 'C', 5 } });
            graph.add_vertex('B', new Dictionary<char, int> { { 'A', 10 }, { 'G', 1 } });
            graph.add_vertex('C', new Dictionary<char, int> { { 'A', 5 }, { 'G', 2 } });
            graph.add_vertex('G', new Dictionary<char, int> { { 'B', 1 }, { 'C', 2 } });

            Assert.Equal(new[] { 'A', 'C', 'G' }, graph.shortest_path('A', 'G'));
            // L is not a vertex, so no route exists and the result is null rather than an empty
            // route.
            Assert.Null(graph.shortest_path('A', 'L'));
        }
    }
}
