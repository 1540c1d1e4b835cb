/*
 * Drives Main's tree through reflection: private fields give the tree, catalog box and address
 * box, and private handlers are invoked as the buttons would invoke them. Entries are saved before
 * Main is built because the tree already shows them right after construction; later saves appear
 * only after a rebind.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace UrlMgr.Tests
{
    /// <summary>
    /// The tree that Main builds (BindUrlNode, LoopUrlNode): at start, on 刷新数据 and on a switch
    /// of catalog, and opening the entry that a click selects (tvUrl_Click), not one that the tree
    /// selects by itself, and 管理数据 (AddUrlNode). Needs a display (xvfb-run).
    /// </summary>
    public class TreeTests : ShippedData
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Title is the id so Shape prints ids, and each url ends in the id so a test can tell
        /// which entry was loaded.
        /// </summary>
        void Save(string catalogID, string id, string parentID, string sortCode)
        {
            MyAction.AddUrlNode(new UrlNode { ID = id, CatalogID = catalogID, ParentID = parentID, SortCode = sortCode, Title = id, Url = "http://example.com/" + id, Creator = "tester", CreateTime = DateTime.Now });
        }

        static T Field<T>(Main main, string name)
        {
            return (T)typeof(Main).GetField(name, Private).GetValue(main);
        }

        static string Shape(TreeNodeCollection nodes)
        {
            // Each node prints its text and then its children in brackets, with siblings split by
            // commas: R1 with children C1 (which holds G1) and C2, followed by R2, gives
            // R1(C1(G1),C2),R2.
            return string.Join(",", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Shape(n.Nodes) + ")" : "")));
        }

        [Fact]
        public void TreeNestsTheCatalogsEntriesInSortCodeOrder()
        {
            string home = MySettings.MySet_DefaultCatalogID;
            string other = Guid.NewGuid().ToString();
            MyAction.AddCatalog(new Catalog { ID = other, Title = "Other", CreateTime = DateTime.Now });
            Save(home, "R2", "", "2");
            Save(home, "C2", "R1", "2");
            Save(home, "G1", "C1", "1");
            Save(home, "R1", "", "1");
            Save(home, "C1", "R1", "1");
            Save(other, "O1", "", "1");

            using (var main = new Main())
            {
                var tree = Field<TreeView>(main, "tvUrl");
                var catalogs = Field<ComboBox>(main, "cbxCatalogType");
                // Saved out of order, the entries come back nested under their ParentID and
                // ordered by SortCode within each level, and O1 of the other catalog is left out;
                // single-digit codes order the same as text or as numbers.
                Assert.Equal("R1(C1(G1),C2),R2", Shape(tree.Nodes));

                Save(home, "R0", "", "0");
                // Calls the refresh handler with no sender, so R0, saved after start, appears and
                // comes first for its code 0.
                typeof(Main).GetMethod("BindUrlNodeHandler", Private).Invoke(main, new object[] { null, EventArgs.Empty });
                Assert.Equal("R0,R1(C1(G1),C2),R2", Shape(tree.Nodes));

                catalogs.SelectedIndex = catalogs.Items.IndexOfValue("ID", other);
                // Setting the selected catalog rebinds the tree to that catalog's entries alone.
                Assert.Equal("O1", Shape(tree.Nodes));
            }
        }

        static void Click(TreeView tree, TreeNode node)
        {
            // A point two pixels inside the node's bounds lies on the node itself; pressing and
            // releasing there follows the path of a user's click, unlike setting SelectedNode.
            var at = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            typeof(Control).GetMethod("OnMouseDown", Private).Invoke(tree, new object[] { at });
            typeof(Control).GetMethod("OnMouseUp", Private).Invoke(tree, new object[] { at });
        }

        [Fact]
        public void SelectingAnEntryPutsItsOwnAddressInTheBox()
        {
            string home = MySettings.MySet_DefaultCatalogID;
            Save(home, "A", "", "1");
            Save(home, "B", "A", "1");

            using (var main = new Main())
            {
                var tree = Field<TreeView>(main, "tvUrl");
                var address = Field<TextBox>(main, "txtUrl");

                // Mono's TreeView raises no selection events before the form is shown.
                main.Show();
                // Expanding lays out the child B, so its Bounds give a point to click.
                tree.ExpandAll();
                Click(tree, tree.Nodes[0].Nodes[0]);
                Assert.Equal("http://example.com/B", address.Text);
                Click(tree, tree.Nodes[0]);
                Assert.Equal("http://example.com/A", address.Text);
            }
        }

        [Fact]
        public void SavingAnAddressThatHasNotOpenedYetOffersTheTypedAddress()
        {
            string offered = null;
            using (var main = new Main())
            using (var timer = new Timer { Interval = 100 })
            {
                // Without a browser engine (as in these tests) Url stays null after Navigate, as
                // it does while a page is loading.
                Field<TextBox>(main, "txtUrl").Text = "www.example.com";
                timer.Tick += delegate
                {
                    var dialog = Application.OpenForms.OfType<UrlNodeMgr>().FirstOrDefault();
                    if (dialog != null)
                    {
                        offered = dialog.Controls.Find("txtUrl", true)[0].Text;
                        dialog.Close();
                    }
                };
                timer.Start();
                // Invoke returns only once the dialog closes, since the test expects AddUrlNode to
                // show it modally; the timer ticks inside that dialog's loop, reads its address
                // box and closes it.
                typeof(Main).GetMethod("AddUrlNode", Private).Invoke(main, new object[] { null, EventArgs.Empty });
            }
            // The dialog must offer the address as typed, with no scheme added.
            Assert.Equal("www.example.com", offered);
        }

        [Fact]
        public void TreeTakingTheFocusLeavesTheAddressBeingViewed()
        {
            Save(MySettings.MySet_DefaultCatalogID, "A", "", "1");

            using (var main = new Main())
            {
                var tree = Field<TreeView>(main, "tvUrl");
                var address = Field<TextBox>(main, "txtUrl");

                main.Show();
                address.Focus();
                // Clearing the selection makes the tree pick its top entry by itself when focused,
                // which is the case this test needs.
                tree.SelectedNode = null;
                address.Text = "http://www.first.org/";
                // Taking the focus with nothing selected, the tree selects its top entry itself.
                tree.Focus();
                Assert.Equal("http://www.first.org/", address.Text);
            }
        }
    }
}
