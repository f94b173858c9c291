/*
 * Tests that add, edit, remove, move and select regions through keys, menu items and the region
 * editors, on the sample database with regions 0, 1 and 3. The assertions check the database's
 * order, the tree labels and their unsaved marks, and the file after a save, so together they show
 * how a change travels from a control to the model, the tree and the disk.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion;
using Xunit;

namespace SharedMemoryRegionEditor.Tests
{
    /// <summary>
    /// Adding, editing, removing, moving and selecting regions, and their folder.
    /// </summary>
    public class RegionTests
    {
        [Fact]
        public void AddRegionTakesTheLowestFreeNumberAndCountsAsUnsaved()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml");
                // With numbers 0, 1 and 3 taken, Ctrl+A adds Region2, the lowest free number, at
                // the end of the list with an unsaved mark.
                editor.Press(Keys.Control | Keys.A);
                Assert.Equal(new[] { "Region0 - Engine", "Region1", "Region3 - Gearbox", "Region2 *" }, editor.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.Text));

                editor.Click("addRegionToolStripMenuItem");
                // After 2 is added, 0 to 3 are all taken, so the next region is numbered 4.
                Assert.Equal(4, editor.Database.Last().RegionNumber);
                Assert.Equal("db.xml *", editor.Tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void RegionNumberAndDescriptionEditsReachLabelsAndFile()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region1");
                // Changing the number updates the label straight away, and the label gets the
                // mark.
                editor.Control<NumericUpDown>("RegionNumberNumericUpDown").Value = 5;
                editor.Control<TextBox>("RegionDescriptionTextBox").Text = "Brakes";
                Assert.Equal("Region5 - Brakes *", editor.Tree.SelectedNode.Text);
                Assert.Equal("db.xml *", editor.Tree.Nodes[0].Text);

                editor.Press(Keys.Control | Keys.S);
                var saved = SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).ElementAt(1);
                Assert.Equal(5, saved.RegionNumber);
                Assert.Equal("Brakes", saved.Description);
            }
        }

        [Fact]
        public void RemoveAsksFirst()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region3");
                // No leaves all three regions in place; the box names both the region and the
                // file.
                editor.Click("removeToolStripMenuItem", "No");
                Assert.Equal("Delete Region: Are you sure you want to delete Region3 from db.xml?", editor.Seen.Single());
                Assert.Equal(3, editor.Database.Count);

                editor.Select("db.xml", "Region3");
                // The Delete key asks the same question, and Yes removes the region from the
                // database and the tree.
                editor.Press(Keys.Delete, "Yes");
                Assert.Equal(new[] { 0, 1 }, editor.Database.Select(x => x.RegionNumber));
                Assert.Equal(2, editor.Tree.Nodes[0].Nodes.Count);
                // The removal is unsaved, so leaving asks first, and Cancel keeps the form open.
                editor.Click("PrimaryCancelButton", "Cancel");
                Assert.StartsWith("Unsaved Changes: ", editor.Seen.Last());

                editor.Click("SaveToolStripMenuItem");
                Assert.Equal(2, SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).Count);
            }
        }

        [Fact]
        public void MoveSwapsWithTheNeighbourAndTheKeysSelectionFollows()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var engine = editor.Database.First();
                editor.Select("db.xml", "Region0");
                // Ctrl+PageDown swaps Region0 with the region after it. Both moved regions are
                // marked, and the selection stays on the moved region object.
                editor.Press(Keys.Control | Keys.Next);
                Assert.Equal(new[] { 1, 0, 3 }, editor.Database.Select(x => x.RegionNumber));
                Assert.Equal(new[] { "Region1 *", "Region0 - Engine *", "Region3 - Gearbox" }, editor.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Same(engine, editor.Tree.SelectedNode.Tag);
                Assert.Same(editor.Tree, editor.Tree.SelectedNode.TreeView);

                editor.Press(Keys.Control | Keys.Prior);
                // The first Ctrl+PageUp moves Region0 back to the top. The second finds no region
                // above it and changes nothing.
                editor.Press(Keys.Control | Keys.Prior);
                Assert.Equal(new[] { 0, 1, 3 }, editor.Database.Select(x => x.RegionNumber));

                editor.Select("db.xml", "Region3");
                editor.Click("moveDownToolStripMenuItem");
                // Region3 is last, so moving it down does nothing, and moving it up swaps it with
                // Region1, which gives 0, 3, 1.
                editor.Click("moveUpToolStripMenuItem");
                Assert.Equal(new[] { 0, 3, 1 }, editor.Database.Select(x => x.RegionNumber));

                editor.Click("SaveToolStripMenuItem");
                Assert.Equal(new[] { 0, 3, 1 }, SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).Select(x => x.RegionNumber));
            }
        }

        [Fact]
        public void SelectHighlightsOneRegionAndRaisesRegionSelected()
        {
            using (var editor = EditorDriver.WithSample("activate:0"))
            {
                SharedMemoryRegionSelectedEventArgs raised = null;
                editor.Form.RegionSelected += (sender, e) => raised = e;
                editor.Select("db.xml", "Region3");
                editor.Click("SelectButton");

                // Selecting one region clears the selection on the others, so only Region3 is
                // selected and blue.
                Assert.Equal(new[] { false, false, true }, editor.Database.Select(x => x.IsSelected));
                Assert.Equal(new[] { Color.Black, Color.Black, Color.DodgerBlue }, editor.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(x => x.ForeColor));
                Assert.Same(editor.Database.Last(), raised.Region);
                Assert.Same(editor.Database, raised.Database);
                Assert.True(editor.Control<ToolStripMenuItem>("MatlabAccessorMenuItem").Enabled);

                editor.Select("db.xml", "Region1", "Int8");
                // With a table node selected, the menu item selects the region that holds the
                // table, here region 1.
                editor.Click("regionSelectToolStripMenuItem");
                Assert.Equal(1, editor.Form.SelectedRegion.RegionNumber);
            }
        }

        [Fact]
        public void OpenFileLocationOfAMissingFolderShowsFatalError()
        {
            using (var editor = EditorDriver.WithSample())
            {
                // Moving the folder away makes the file's location missing before the menu item is
                // clicked.
                Directory.Move(editor.Folder, editor.Folder + "-moved");
                editor.Select("db.xml");
                editor.Click("openFileLocationToolStripMenuItem", "OK");
                Assert.StartsWith("Fatal Error: Fatal Error: ", editor.Seen.Single());
            }
        }
    }
}
