/*
 * Builds a fixed weighted map of twelve locations, works out a route through the locations the
 * caller picked, and lets the user step along that route on screen. The constructor runs
 * Graph.shortest_path for each neighbouring pair of picked letters and joins the legs. It turns
 * each letter into a location name in final_list and shows the whole list in a message box. Each
 * Next click then takes the first remaining name off final_list and turns that name's text box
 * green, disabling the button once the list is used up. Graph stores neighbour weights per vertex
 * and runs Dijkstra's algorithm, re-sorting the unvisited list by distance on every step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace RFID_2
{
    public partial class ShortestPath : Form
    {
        /// <summary>
        /// Location names in route order, filled once by the constructor; next_button_Click removes
        /// from the front, so this list shrinks with each click.
        /// </summary>
        private List<string> final_list;

        /// <summary>
        /// The letters are visited in the order given and never reordered, so the result is
        /// shortest leg by leg, not over the whole tour.
        /// </summary>
        public ShortestPath(List<char> selected_nodes)
        {
            InitializeComponent();
            // selected_nodes is the caller's list, not a copy. The route below is a new list that
            // starts at the first entry.
            List<char> nodes = selected_nodes.Take(1).ToList();

            final_list = new List<string>();
            Graph graph = new Graph();
            List<char> temp_list = new List<char>();
            
            
            // Every edge is listed under both of its ends with the same weight, so the map behaves
            // as undirected. Each neighbour must also be added as a vertex, because shortest_path
            // keeps distances only for added vertices and looks neighbours up there.
            graph.add_vertex('A', new Dictionary<char, int> { { 'B', 10 }, { 'C', 5 } });
            graph.add_vertex('B', new Dictionary<char, int> { { 'A', 10 }, { 'C', 8 }, { 'D', 12 }, { 'E', 6 } });
            graph.add_vertex('C', new Dictionary<char, int> { { 'A', 5 }, { 'B', 8 }, { 'E', 12 }, { 'G', 2 } });
            graph.add_vertex('D', new Dictionary<char, int> { { 'B', 12 }, { 'E', 5 }, { 'F', 4 } });
            graph.add_vertex('E', new Dictionary<char, int> { { 'B', 6 }, { 'C', 12 }, { 'D', 5 }, { 'F', 6 }, { 'G', 8 }, { 'I', 3 }, { 'J', 2 } });
            graph.add_vertex('F', new Dictionary<char, int> { { 'D', 4 }, { 'E', 6 }, { 'J', 9 }, { 'K', 6 } });
            graph.add_vertex('G', new Dictionary<char, int> { { 'C', 2 }, { 'E', 8 }, { 'H', 3 } });
            graph.add_vertex('H', new Dictionary<char, int> { { 'G', 3 }, { 'I', 1 } });
            graph.add_vertex('I', new Dictionary<char, int> { { 'E', 3 }, { 'H', 1 }, { 'J', 4 } });
            graph.add_vertex('J', new Dictionary<char, int> { { 'E', 2 }, { 'F', 9 }, { 'I', 4 }, { 'K', 4 }, { 'L', 5 } });
            graph.add_vertex('K', new Dictionary<char, int> { { 'F', 6 }, { 'J', 4 }, { 'L', 3 } });
            graph.add_vertex('L', new Dictionary<char, int> { { 'J', 5 }, { 'K', 3 } });
            // Finds a route for each pair of neighbouring entries in the order given and joins
            // them, each one after the first without its start, which ends the one before. With
            // fewer than two entries no route is computed.
            for (int i = 0; i < selected_nodes.Count - 1; i++)
            {
                temp_list = graph.shortest_path(selected_nodes[i], selected_nodes[i + 1]);
                // Example with A, G, H: A to G gives [A, C, G] and G to H gives [G, H], so nodes
                // grows from [A] to [A, C, G] and then to [A, C, G, H]. A repeated entry such as
                // A, A gives [A] from shortest_path, which adds nothing.
                nodes.AddRange(temp_list.Skip(1));
            }
            StringBuilder route_text = new StringBuilder();

            // The list shown and stepped through follows the route, the locations passed on the
            // way included.
            foreach (char value in nodes)
            {
                // A letter outside A to L shows an alert and adds nothing, so final_list only ever
                // holds the twelve names that match the text boxes.
                switch (value)
                {
                    case 'A':
                        final_list.Add("ZLPA01");
                        break;
                    case 'B':
                        final_list.Add("ZLPB03");
                        break;

                    case 'C':
                        final_list.Add("ZLPC09");
                        break;
                    case 'D':
                        final_list.Add("ZLPD02");
                        break;

                    case 'E':
                        final_list.Add("GCE01");
                        break;
                    case 'F':
                        final_list.Add("ZLPK07");
                        break;

                    case 'G':
                        final_list.Add("ZLPK08");
                        break;
                    case 'H':
                        final_list.Add("PBA01");
                        break;
                    case 'I':
                        final_list.Add("PBK09");
                        break;
                    case 'J':
                        final_list.Add("PCA03");
                        break;
                    case 'K':
                        final_list.Add("PCC06");
                        break;
                    case 'L':
                        final_list.Add("WSS06");
                        break;
                    default:
                        MessageBox.Show("Invalid Location Detected","Alert");
                        break;
                }
            }

            foreach (string location in final_list)
            {
                route_text.AppendLine(location);
            }
            // With no letters picked, final_list is empty, the message box is blank, and Next does
            // nothing because its loop never runs.
            MessageBox.Show(route_text.ToString(),"Shortest Path");
        }

        private void next_button_Click(object sender, EventArgs e)
        {
            // Every branch below ends in break, so the loop only ever looks at index 0 and each
            // click handles just the first remaining name. Example: with [ZLPA01, ZLPC09], the
            // first click colours the ZLPA01 box and leaves [ZLPC09]; the second colours ZLPC09
            // and empties the list. A name that appears twice in the route is coloured again on
            // its second turn.
            int x = final_list.Count;
            {
                for (int i = 0; i < x; ++i)
                {
                    if (final_list[i] == "WSS06")
                    {
                        WSS06_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        // Disabling the button once the list is empty marks the route as finished;
                        // the next click would find nothing to take.
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "PCC06")
                    {
                        PCC06_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "PCA03")
                    {
                        PCA03_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "PBK09")
                    {
                        PBK09_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "PBA01")
                    {
                        PBA01_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "ZLPK08")
                    {
                        ZLPK08_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "ZLPK07")
                    {
                        ZLPK07_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "GCE01")
                    {
                        GCE01_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "ZLPD02")
                    {
                        ZLPD02_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "ZLPC09")
                    {
                        ZLPC09_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else if (final_list[i] == "ZLPB03")
                    {
                        ZLPB03_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                    else 
                    {
                        // final_list holds only the twelve names, and the other eleven are matched
                        // above, so only ZLPA01 reaches this branch.
                        ZLPA01_textBox.BackColor = Color.LawnGreen;
                        final_list.RemoveAt(i);
                        if (final_list.Count == 0)
                        {
                            next_button.Enabled = false;
                        }
                        break;
                    }
                }
            }
        }

        private void close_button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }


    /// <summary>
    /// Holds one dictionary per vertex letter, mapping each neighbour letter to the weight of the
    /// edge to it.
    /// </summary>
    public class Graph
    {
        private Dictionary<char, Dictionary<char, int>> vertices = new Dictionary<char, Dictionary<char, int>>();

        public void add_vertex(char name, Dictionary<char, int> edges)
        {
            // Adding a name again replaces its earlier neighbour set instead of throwing.
            vertices[name] = edges;
        }

        public List<char> shortest_path(char start, char finish)
        {
            // previous records, for each vertex reached, the vertex just before it on the best
            // route found so far. distances holds the best known cost from start. nodes holds the
            // vertices not yet settled.
            var previous = new Dictionary<char, char>();
            var distances = new Dictionary<char, int>();
            var nodes = new List<char>();

            List<char> path = null;

            foreach (var vertex in vertices)
            {
                if (vertex.Key == start)
                {
                    distances[vertex.Key] = 0;
                }
                else distances[vertex.Key] = int.MaxValue;


                nodes.Add(vertex.Key);
            }

            while (nodes.Count != 0)
            {
                // Sorts by distance, smallest first. The subtraction cannot overflow because every
                // distance is between 0 and int.MaxValue. When two vertices tie, the order
                // List.Sort leaves them in decides which is taken first.
                nodes.Sort((x, y) => distances[x] - distances[y]);

                var smallest = nodes[0];
                nodes.Remove(smallest);

                // Once the finish comes off the front of the list its distance is final, because
                // all weights are positive, so the search can stop without settling the rest.
                if (smallest == finish)
                {
                    path = new List<char>();

                    // The start goes in first, then the chain is walked back from the finish, each
                    // vertex going in just after the start. The start has no entry in previous, so
                    // the walk ends without adding it twice. Example A to G: C is reached at 5 and
                    // G at 5+2=7 through C, giving [A, C, G].
                    path.Add(start);
                    while (previous.ContainsKey(smallest))
                    {
                        path.Insert(1, smallest);
                        smallest = previous[smallest];
                    }

                    break;
                }

                // If the nearest unsettled vertex is unreachable, so are all the others. Stopping
                // here also keeps the addition below from going past int.MaxValue.
                if (distances[smallest] == int.MaxValue)
                {
                    break;
                }

                // A neighbour is updated only on a strictly shorter cost, so among equally short
                // routes the first one found is kept.
                foreach (var neighbor in vertices[smallest])
                {
                    var alt = distances[smallest] + neighbor.Value;
                    if (alt < distances[neighbor.Key])
                    {
                        distances[neighbor.Key] = alt;
                        previous[neighbor.Key] = smallest;
                    }
                }
            }

            // Null when the finish was never taken off the list, either because it cannot be
            // reached from start or because it is not a vertex.
            return path;
        }
    }
}
