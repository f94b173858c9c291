/*
 * Drives the shared memory region editor through EditorDriver on a sample database and checks that
 * item commands change both the model items and the tree labels. Each test selects a node by its
 * path of labels and acts through keys, menu items or bound controls. It then asserts on the
 * Database objects, on node texts with their bracketed element counts and " *" markers, and, after
 * saving, on a fresh read of db.xml from the driver's folder. The optional string given to Click
 * and Press answers the dialog the action raises, and Seen holds the dialog texts shown.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion;
using Xunit;

namespace SharedMemoryRegionEditor.Tests
{
    /// <summary>
    /// Adding, editing, deleting and moving items, and clearing a table.
    /// </summary>
    public class TableItemTests
    {
        [Fact]
        public void AddItemNamesItAfterTheTablesElementCount()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region0", "Float32");
                // With an item selected, the add command still appends at the table end. Speed[4]
                // and Temperature[2] make 6 elements, so Ctrl+A adds Float32_7 and the later click
                // adds Float32_8.
                editor.Press(Keys.Control | Keys.A);
                editor.Select("db.xml", "Region0", "Float32", "Speed");
                editor.Click("addItemToolStripMenuItem");

                // The path is file node, region node, then the eighth child, which is the Float32
                // table in the sample.
                var table = editor.Tree.Nodes[0].Nodes[0].Nodes[7];
                Assert.Equal("Float32[8]", table.Text);
                Assert.Equal(new[] { "Speed[4]", "Temperature[2]", "Float32_7[1]", "Float32_8[1]" }, table.Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Equal("Region0 - Engine *", editor.Tree.Nodes[0].Nodes[0].Text);
                // Float32Count sums array sizes rather than counting items: 4+2+1+1 gives 8.
                Assert.Equal(8, editor.Database.First().Float32Count);
            }
        }

        [Fact]
        public void ItemEditsReachTheItemAndEveryLabelFollows()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var speed = editor.Database.First().Float32Items.First();
                editor.Select("db.xml", "Region0", "Float32", "Speed");
                var name = editor.Control<TextBox>("ItemNameTextBox");
                // Two edits in a row check that the item keeps following the box, not only on the
                // first change.
                name.Text = "Speeds";
                name.Text = "Speeds2";
                editor.Control<NumericUpDown>("ArraySizeNumericUpDown").Value = 10;
                // Ctrl+Up and Ctrl+Down step the array size by one: 10+1+1-1 gives 11, and the
                // table label adds Temperature's 2 for 13.
                editor.Press(Keys.Control | Keys.Up);
                editor.Press(Keys.Control | Keys.Up);
                editor.Press(Keys.Control | Keys.Down);
                editor.Control<TextBox>("ItemDescriptionTextBox").Text = "Left and right";

                Assert.Equal("Speeds2", speed.Name);
                Assert.Equal(11, speed.ArraySize);
                Assert.Equal("Left and right", speed.Description);
                Assert.Equal("Speeds2[11]", editor.Tree.SelectedNode.Text);
                Assert.Equal("Float32[13]", editor.Tree.SelectedNode.Parent.Text);
                Assert.Equal("db.xml *", editor.Tree.Nodes[0].Text);

                // Two items with the same label: the edit reaches the selected one only.
                editor.Select("db.xml", "Region1", "Int8");
                // Both adds name their item Int8_1, so the two tree labels match and only the
                // selected node tells them apart.
                editor.Press(Keys.Control | Keys.A);
                editor.Select("db.xml", "Region3", "Int8");
                editor.Press(Keys.Control | Keys.A);
                editor.Select("db.xml", "Region3", "Int8", "Int8_1");
                // The same name box is reused and now edits the Region3 item.
                name.Text = "Gear";
                // Single throws unless each region after the first holds exactly one Int8 item.
                Assert.Equal(new[] { "Int8_1", "Gear" }, editor.Database.Skip(1).Select(x => x.Int8Items.Single().Name));
            }
        }

        [Fact]
        public void DeleteRemovesTheItemWithoutAsking()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region0", "Float32", "Speed");
                // On an item node, Delete removes the item; on a table node it asks to clear the
                // table, as the last test shows.
                editor.Press(Keys.Delete);
                editor.Select("db.xml", "Region0", "Boolean", "Running");
                editor.Click("deleteItemToolStripMenuItem");

                // No dialog text was recorded by either delete.
                Assert.Empty(editor.Seen);
                Assert.Equal(new[] { "Temperature" }, editor.Database.First().AllItems.Select(x => x.Name));
                Assert.Equal("Float32[2]", editor.Tree.Nodes[0].Nodes[0].Nodes[7].Text);
            }
        }

        [Fact]
        public void MoveSwapsItemsWithinTheTableAndTheOrderIsSaved()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var region = editor.Database.First();
                // Pressure goes into the model directly, outside the editor commands.
                region.Float32Items.Add(new SharedMemoryRegionFloat32DataItem(2, 1, "Pressure", ""));
                editor.Press(Keys.Control | Keys.S);
                editor.Select("db.xml", "Region0", "Float32", "Speed");

                // Ctrl+Next (Page Down) moves the selected item down one place.
                editor.Press(Keys.Control | Keys.Next);
                Assert.Equal(new[] { "Temperature", "Speed", "Pressure" }, region.Float32Items.Select(x => x.Name));
                Assert.Equal("Speed[4]", editor.Tree.SelectedNode.Text);
                editor.Press(Keys.Control | Keys.Next);
                // Speed is already last, so this press changes nothing, and moving up brings it
                // back to the middle.
                editor.Press(Keys.Control | Keys.Next);
                editor.Click("moveUpItemToolStripMenuItem");
                Assert.Equal(new[] { "Temperature", "Speed", "Pressure" }, region.Float32Items.Select(x => x.Name));

                editor.Select("db.xml", "Region0", "Float32", "Temperature");
                // Ctrl+Prior at the top changes nothing; moving down then swaps Temperature and
                // Speed.
                editor.Press(Keys.Control | Keys.Prior);
                editor.Click("moveDownItemToolStripMenuItem");
                Assert.Equal(new[] { "Speed", "Temperature", "Pressure" }, region.Float32Items.Select(x => x.Name));
                Assert.Equal(new[] { "Speed[4]", "Temperature[2]", "Pressure[1]" }, editor.Tree.Nodes[0].Nodes[0].Nodes[7].Nodes.Cast<TreeNode>().Select(x => x.Text));

                editor.Press(Keys.Control | Keys.S);
                // The reloaded region lists the Boolean item before the Float32 items, which keep
                // their moved order.
                Assert.Equal(new[] { "Running", "Speed", "Temperature", "Pressure" }, SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).First().AllItems.Select(x => x.Name));
            }
        }

        [Fact]
        public void ClearTableAsksThenEmptiesThatTableOnly()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region0", "Float32");
                // Answering No leaves both items in place.
                editor.Click("clearTableToolStripMenuItem", "No");
                Assert.Equal(2, editor.Database.First().Float32Items.Count);

                editor.Select("db.xml", "Region0", "Float32");
                editor.Press(Keys.Delete, "Yes");
                Assert.Equal("Clear Table: Are you sure you want to clear the selected table?", editor.Seen.Last());
                Assert.Empty(editor.Database.First().Float32Items);
                Assert.Equal("Float32[0]", editor.Tree.Nodes[0].Nodes[0].Nodes[7].Text);
                // The Boolean table keeps its single item.
                Assert.Single(editor.Database.First().BooleanItems);
            }
        }
    }
}
