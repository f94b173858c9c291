/*
 * Tests of how the editor starts, its File menu, closing, the tree and the unsaved marks, each
 * running the real form through EditorDriver on a fresh temporary folder. Dialogs are answered in
 * the order given to the constructor, Click or Press, and each answered dialog leaves a "Caption:
 * message" entry in Seen, which the assertions read. Tests that save read the file back with
 * SharedMemoryRegionDatabase.ReadFromFile, so they check what reached disk rather than only what
 * the form shows.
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
    /// The start, the File menu, closing, the tree and the unsaved marks.
    /// </summary>
    public class DatabaseFileTests
    {
        [Fact]
        public void StartWithoutArgumentsShowsGettingStarted()
        {
            // An empty argument array means no database is loaded, so the tree has no root and the
            // help pane shows its start text.
            using (var editor = new EditorDriver(EditorDriver.NewFolder(), new string[0]))
            {
                Assert.Empty(editor.Tree.Nodes);
                Assert.StartsWith("Getting started", editor.HelpText);
            }
        }

        [Fact]
        public void StartWithDatabaseAndActivateSelectsThatRegion()
        {
            // The sample holds regions 0, 1 and 3, so Region3 is the child at index 2, not 3. The
            // activated region is coloured DodgerBlue and makes the accessor export menu
            // available.
            using (var editor = EditorDriver.WithSample("-activate:3"))
            {
                var region = editor.Tree.Nodes[0].Nodes[2];
                Assert.Equal("db.xml", editor.Tree.Nodes[0].Text);
                Assert.Equal(3, editor.Form.SelectedRegion.RegionNumber);
                Assert.Same(editor.Database, editor.Form.SelectedRegionDatabase);
                Assert.Equal(Color.DodgerBlue, region.ForeColor);
                Assert.True(editor.Control<ToolStripMenuItem>("MatlabAccessorMenuItem").Enabled);
            }
        }

        [Fact]
        public void StartWithUnreadableFileShowsLoadErrorAndOpens()
        {
            var folder = EditorDriver.NewFolder();
            // The root element is never closed, so reading the file fails.
            var bad = EditorDriver.WriteDatabase(folder, "bad.xml", "<SharedMemoryRegionDatabase>");
            // The single answer "OK" dismisses the load error box, and any further dialog would
            // fail the test.
            using (var editor = new EditorDriver(folder, new[] { bad, "activate:0" }, "OK"))
            {
                // Caption and message both begin with "Load Error", which gives the doubled prefix
                // in the "Caption: message" entry.
                Assert.StartsWith("Load Error: Load Error:", editor.Seen.Single());
                Assert.Empty(editor.Tree.Nodes);
                // The load error does not stop the form from opening; it only leaves the tree
                // empty.
                Assert.True(editor.Form.Visible);
            }
        }

        [Fact]
        public void NewWritesAnEmptyDatabaseAndOpensIt()
        {
            using (var editor = new EditorDriver(EditorDriver.NewFolder(), new string[0]))
            {
                // Ctrl+N opens a save dialog whose file name becomes the new, empty database, and
                // that file is then loaded.
                editor.Press(Keys.Control | Keys.N, "{folder}/new.xml");
                Assert.Equal("new.xml", editor.Tree.Nodes[0].Text);
                Assert.Empty(editor.Database);
                Assert.Empty(SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "new.xml")));
            }
        }

        [Fact]
        public void OpenKeepsTheLastLoadedAndABadFileKeepsWhatWasOpen()
        {
            using (var editor = new EditorDriver(EditorDriver.NewFolder(), new string[0]))
            {
                EditorDriver.WriteDatabase(editor.Folder, "a.xml", EditorDriver.SampleDatabase);
                // b.xml holds a single region, numbered 7, so it is easy to tell apart from the
                // sample in a.xml.
                EditorDriver.WriteDatabase(editor.Folder, "b.xml", "<SharedMemoryRegionDatabase><Region Number=\"7\" /></SharedMemoryRegionDatabase>");
                // The root element has the wrong name, so this file is rejected.
                EditorDriver.WriteDatabase(editor.Folder, "bad.xml", "<Regions />");

                // Two quoted names select both files in one Open dialog. They load in turn, and
                // the last one, b.xml, is the one that stays open.
                editor.Click("OpenToolStripMenuItem", "\"{folder}/a.xml\" \"{folder}/b.xml\"");
                Assert.Equal("b.xml", editor.Tree.Nodes[0].Text);
                Assert.Equal(7, editor.Database.Single().RegionNumber);

                // A rejected file shows an error box and leaves the database that was already
                // open, b.xml, in place.
                editor.Press(Keys.Control | Keys.O, "{folder}/bad.xml", "OK");
                Assert.Contains("is not a shared memory region database", editor.Seen.Last());
                Assert.Equal("b.xml", editor.Tree.Nodes[0].Text);
            }
        }

        [Fact]
        public void SaveAsSuggestsTheNameAndSaveThenWritesTheNewFile()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Click("saveAsToolStripMenuItem", "{folder}/copy.xml");
                // For a file dialog the Seen entry ends with the name the dialog suggested, here
                // the open file's own name.
                Assert.EndsWith(": db.xml", editor.Seen.Single());
                Assert.Equal("copy.xml", editor.Tree.Nodes[0].Text);

                editor.Select("copy.xml", "Region3");
                editor.Control<TextBox>("RegionDescriptionTextBox").Text = "Gears";
                // Ctrl+S opens no dialog, because after Save As the database is tied to copy.xml.
                editor.Press(Keys.Control | Keys.S);

                Assert.Equal("Gears", SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "copy.xml")).Last().Description);
                // The original file keeps the sample description, so the edit went only to the
                // copy.
                Assert.Equal("Gearbox", SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).Last().Description);
            }
        }

        [Fact]
        public void SavedFileReadsBackWithTheSameContentsInOrder()
        {
            var folder = EditorDriver.NewFolder();
            var database = SharedMemoryRegionDatabase.ReadFromFile(EditorDriver.WriteDatabase(folder, "db.xml", EditorDriver.SampleDatabase));
            // The quote, apostrophe, angle brackets and ampersand test that writing and reading
            // escape text and give it back unchanged.
            database.First().Add(new SharedMemoryRegionTimerDataItem(0, 3, "Tick's", "a \"quoted\" <text> & more"));
            database.WriteToFile(Path.Combine(folder, "again.xml"));
            // Clears the changed state so that the labels of the written database match those of
            // the freshly read one.
            database.ClearChangedIndicator();

            var again = SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(folder, "again.xml"));
            // Dump flattens both trees to text. The root label is the file name, so db.xml is
            // swapped for again.xml before the comparison.
            Assert.Equal(Dump(database.GetRoot()).Replace("db.xml", "again.xml"), Dump(again.GetRoot()));
            Assert.Equal(new[] { 0, 1, 3 }, again.Select(x => x.RegionNumber));
            Assert.Equal("Tick's", again.First().TimerItems.Single().Name);
        }

        /// <summary>
        /// Each case holds one mistake, and the exception message must contain the word that names
        /// it: a Number of 128, a missing Number, an unknown table name Bool, an ArraySize of 0 and
        /// an unknown element Area.
        /// </summary>
        [Theory]
        [InlineData("<SharedMemoryRegionDatabase><Region Number=\"128\" /></SharedMemoryRegionDatabase>", "Number")]
        [InlineData("<SharedMemoryRegionDatabase><Region /></SharedMemoryRegionDatabase>", "missing")]
        [InlineData("<SharedMemoryRegionDatabase><Region Number=\"1\"><Bool><Item ArraySize=\"1\" /></Bool></Region></SharedMemoryRegionDatabase>", "table named Bool")]
        [InlineData("<SharedMemoryRegionDatabase><Region Number=\"1\"><UInt8><Item Name=\"a\" ArraySize=\"0\" /></UInt8></Region></SharedMemoryRegionDatabase>", "ArraySize")]
        [InlineData("<SharedMemoryRegionDatabase><Area Number=\"1\" /></SharedMemoryRegionDatabase>", "Area")]
        public void ReadFromFileNamesWhatIsWrong(string xml, string expected)
        {
            var path = EditorDriver.WriteDatabase(EditorDriver.NewFolder(), "db.xml", xml);
            Assert.Contains(expected, Assert.Throws<InvalidDataException>(() => SharedMemoryRegionDatabase.ReadFromFile(path)).Message);
        }

        [Fact]
        public void ReadFromFileOfAMissingFileSaysSo()
        {
            // A file that does not exist gives FileNotFoundException rather than
            // InvalidDataException, and its message names the file.
            Assert.Contains("missing.xml", Assert.Throws<FileNotFoundException>(() => SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(EditorDriver.NewFolder(), "missing.xml"))).Message);
        }

        [Fact]
        public void ClosingWithUnsavedChangesAsks()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region1");
                editor.Control<TextBox>("RegionDescriptionTextBox").Text = "Changed";

                // Cancel in the unsaved-changes box keeps the form open and saves nothing.
                editor.Click("exitToolStripMenuItem", "Cancel");
                Assert.True(editor.Form.Visible);
                Assert.Equal("Unsaved Changes: The currently loaded database contains unsaved changes.  Would you like to save the changes before exiting?", editor.Seen.Last());

                // Yes saves first and then closes, so the change to region 1 reaches db.xml.
                editor.Click("exitToolStripMenuItem", "Yes");
                Assert.False(editor.Form.Visible);
                Assert.Equal("Changed", SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).ElementAt(1).Description);
            }

            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region1");
                editor.Control<TextBox>("RegionDescriptionTextBox").Text = "Changed";
                // The form's cancel button asks the same question, and No closes the form and
                // throws the change away.
                editor.Click("PrimaryCancelButton", "No");
                Assert.False(editor.Form.Visible);
                Assert.Equal("", SharedMemoryRegionDatabase.ReadFromFile(Path.Combine(editor.Folder, "db.xml")).ElementAt(1).Description);
            }
        }

        [Fact]
        public void ShownAsDialogOkGivesTheSelectedRegionToTheHost()
        {
            var folder = EditorDriver.NewFolder();
            var path = EditorDriver.WriteDatabase(folder, "db.xml", EditorDriver.SampleDatabase);
            // ShowDialog blocks, so a timer clicks the buttons from inside the modal loop. This
            // test builds the form itself because EditorDriver only uses Show. The first pass
            // clicks OK without selecting a region; the second selects Region3 first.
            foreach (var select in new[] { false, true })
            {
                var form = new global::SharedMemoryRegionEditor.SharedMemoryRegionEditor(new[] { path });
                SharedMemoryRegionSelectedEventArgs raised = null;
                form.RegionSelected += (sender, e) => raised = e;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    timer.Stop();
                    if (select)
                    {
                        var tree = EditorDriver.Field<TreeView>(form, "MainTreeView");
                        tree.SelectedNode = tree.Nodes[0].Nodes[2];
                        EditorDriver.Field<Button>(form, "SelectButton").PerformClick();
                    }

                    EditorDriver.Field<Button>(form, "OKButton").PerformClick();
                };
                timer.Start();

                var result = form.ShowDialog();

                // OK with no region selected still ends the dialog as Cancel, with no region and
                // no RegionSelected event.
                Assert.Equal(select ? DialogResult.OK : DialogResult.Cancel, form.DialogResult);
                Assert.Equal(select ? DialogResult.OK : DialogResult.Cancel, result);
                Assert.Equal(select ? (int?)3 : null, form.SelectedRegion == null ? (int?)null : form.SelectedRegion.RegionNumber);
                Assert.Equal(select ? (int?)3 : null, raised == null ? (int?)null : raised.Region.RegionNumber);
                form.Dispose();
            }
        }

        [Fact]
        public void TreeShowsTablesInOrderAndEachKindGetsItsHelpAndEditors()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var region = editor.Tree.Nodes[0].Nodes[0];
                Assert.Equal("Region0 - Engine", region.Text);
                // The number in brackets is the sum of the table's array sizes: Float32 holds
                // Speed with 4 and Temperature with 2, which gives 6. Tables that are empty still
                // appear, all in a fixed order.
                Assert.Equal(new[] { "Boolean[1]", "UInt8[0]", "Int8[0]", "UInt16[0]", "Int16[0]", "UInt32[0]", "Int32[0]", "Float32[6]", "Timer[0]", "String[0]" }, region.Nodes.Cast<TreeNode>().Select(x => x.Text));
                Assert.Equal(new[] { "Speed[4]", "Temperature[2]" }, region.Nodes[7].Nodes.Cast<TreeNode>().Select(x => x.Text));

                var editors = new[] { "RegionNumberNumericUpDown", "RegionDescriptionTextBox", "SelectButton", "ItemNameTextBox", "ArraySizeNumericUpDown", "ItemDescriptionTextBox" };
                // Each node kind has its own help text, and only its own editors are enabled: the
                // region editors for a region, the item editors for an item, and none for the
                // database or a table.
                var cases = new[]
                {
                    new { Path = new[] { "db.xml" }, Help = "Database", Enabled = "" },
                    new { Path = new[] { "db.xml", "Region0" }, Help = "Shared memory region", Enabled = "RegionNumberNumericUpDown RegionDescriptionTextBox SelectButton" },
                    new { Path = new[] { "db.xml", "Region0", "Float32" }, Help = "Table", Enabled = "" },
                    new { Path = new[] { "db.xml", "Region0", "Float32", "Speed" }, Help = "Data item", Enabled = "ItemNameTextBox ArraySizeNumericUpDown ItemDescriptionTextBox" },
                };
                foreach (var step in cases)
                {
                    editor.Select(step.Path);
                    Assert.StartsWith(step.Help, editor.HelpText);
                    // Joins, in the order of the editors array, the names of the editors that are
                    // enabled, so the result can be compared with the expected string.
                    Assert.Equal(step.Enabled, string.Join(" ", editors.Where(x => editor.Control<Control>(x).Enabled)));
                }

                // The last step selected the Speed item, so the item editors now show its name and
                // its array size of 4.
                Assert.Equal("Speed", editor.Control<TextBox>("ItemNameTextBox").Text);
                Assert.Equal(4, editor.Control<NumericUpDown>("ArraySizeNumericUpDown").Value);
            }
        }

        [Fact]
        public void RightClickOpensTheMenuOfTheNodesKindAndExpandCollapseWork()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var menus = new[] { "DatabaseContextMenu", "RegionContextMenu", "TableContextMenu", "ItemContextMenu" };
                var nodes = new[] { editor.Tree.Nodes[0], editor.Tree.Nodes[0].Nodes[0], editor.Tree.Nodes[0].Nodes[0].Nodes[7], editor.Tree.Nodes[0].Nodes[0].Nodes[7].Nodes[0] };
                for (var i = 0; i < nodes.Length; ++i)
                {
                    nodes[i].EnsureVisible();
                    // Lets the tree finish scrolling so that the node's Bounds hold its real
                    // position.
                    Application.DoEvents();
                    var mouseUp = typeof(global::SharedMemoryRegionEditor.SharedMemoryRegionEditor).GetMethod("OnMainTreeViewMouseUp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // The private mouse-up handler is called directly, with a right click 2 pixels
                    // inside the node, which must select the node and open the menu for its kind.
                    mouseUp.Invoke(editor.Form, new object[] { editor.Tree, new MouseEventArgs(MouseButtons.Right, 1, nodes[i].Bounds.X + 2, nodes[i].Bounds.Y + 2, 0) });
                    Assert.Same(nodes[i], editor.Tree.SelectedNode);
                    // Exactly one of the four menus may be visible, and it must be the one for
                    // this node's kind.
                    Assert.Equal(menus[i], menus.Single(x => editor.Control<ContextMenuStrip>(x).Visible));
                    // Closes the menu so that it does not count as visible when the next node is
                    // checked.
                    editor.Control<ContextMenuStrip>(menus[i]).Close();
                }

                editor.Select("db.xml");
                editor.Click("expandToolStripMenuItem");
                // Expand on the database reaches down to the tables, so Float32 at index 7 is
                // expanded.
                Assert.True(editor.Tree.Nodes[0].Nodes[0].Nodes[7].IsExpanded);
                editor.Click("collapseToolStripMenuItem");
                Assert.False(editor.Tree.Nodes[0].IsExpanded);
            }
        }

        [Fact]
        public void UnsavedChangesMarkRegionAndDatabaseUntilSaved()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region1");
                editor.Control<TextBox>("RegionDescriptionTextBox").Text = "Brakes";
                Assert.Equal("Region1 - Brakes *", editor.Tree.Nodes[0].Nodes[1].Text);
                Assert.Equal("db.xml *", editor.Tree.Nodes[0].Text);
                Assert.Equal("Region0 - Engine", editor.Tree.Nodes[0].Nodes[0].Text);

                editor.Click("SaveToolStripMenuItem");
                Assert.Equal("Region1 - Brakes", editor.Tree.Nodes[0].Nodes[1].Text);
                Assert.Equal("db.xml", editor.Tree.Nodes[0].Text);
            }
        }

        private static string Dump(TreeNode node)
        {
            // Writes a node's text with its children inside parentheses, one level at a time, for
            // example "Float32[6](Speed[4](),Temperature[2]())".
            return node.Text + "(" + string.Join(",", node.Nodes.Cast<TreeNode>().Select(Dump)) + ")";
        }
    }
}
