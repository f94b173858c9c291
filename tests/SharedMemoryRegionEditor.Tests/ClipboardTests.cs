/*
 * Drives the editor through EditorDriver over a sample database to check two things: that copying
 * a table puts its rows on the clipboard as tab-separated text, and that pasting appends to or
 * replaces a table's items. It also calls TryParseTableFromString directly on malformed text.
 * Items are compared through Describe as name, array size and description strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion;
using Xunit;

namespace SharedMemoryRegionEditor.Tests
{
    /// <summary>
    /// A table copied to the clipboard as text, and text pasted into a table.
    /// </summary>
    public class ClipboardTests
    {
        [Fact]
        public void CopyThenReplaceIntoAnotherTableGivesTheSameItems()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region0", "Float32");
                editor.Press(Keys.Control | Keys.C);
                // There is one line per item, with name, size and description joined by tabs;
                // Temperature has an empty description, hence the trailing tab.
                var text = "Speed\t4\tShaft speeds" + Environment.NewLine + "Temperature\t2\t";
                Assert.Equal(text, Clipboard.GetText());
                Assert.Equal("The following contents were copied to the clipboard:\n\n" + text, editor.HelpText);

                // An empty table has nothing to copy and leaves the clipboard as it was.
                editor.Select("db.xml", "Region3", "Int8");
                editor.Press(Keys.Control | Keys.C);
                Assert.Equal(text, Clipboard.GetText());

                editor.Select("db.xml", "Region3", "Timer");
                editor.Press(Keys.Control | Keys.V);
                editor.Select("db.xml", "Region3", "Timer");
                // Replace leaves only the clipboard rows in the table, so Timer must end up equal
                // to the copied Float32 items, whatever the paste before it did.
                editor.Click("replaceFromClipboardToolStripMenuItem");

                var region = editor.Database.Last();
                Assert.Equal(Describe(editor.Database.First().Float32Items), Describe(region.TimerItems));
                // Nodes[8] is the Timer table, ninth in the region's table order, and 6 is the
                // array sizes 4 + 2 added up.
                Assert.Equal("Timer[6]", editor.Tree.Nodes[0].Nodes[2].Nodes[8].Text);
            }
        }

        [Fact]
        public void AppendAddsSpreadsheetRowsAfterTheItemsAndBadTextChangesNothing()
        {
            using (var editor = EditorDriver.WithSample())
            {
                var booleans = editor.Database.First().BooleanItems;
                editor.Select("db.xml", "Region0", "Boolean");
                // The trailing line break leaves a blank line, which the parser passes over;
                // Faults has an empty third cell.
                Clipboard.SetText("Stopped\t1\tEngine stopped\r\nFaults\t8\t\r\n");
                editor.Press(Keys.Control | Keys.Shift | Keys.V);
                Assert.Equal(new[] { "Running 1 Engine is running", "Stopped 1 Engine stopped", "Faults 8 " }, Describe(booleans));

                // The size cell is not a number, so parsing fails and neither later paste adds a
                // row.
                Clipboard.SetText("Broken\tmany\tnot a size");
                editor.Select("db.xml", "Region0", "Boolean");
                editor.Click("appendFromClipboardToolStripMenuItem");
                editor.Press(Keys.Control | Keys.V);
                Assert.Equal(3, booleans.Count);
                // The count is 1 + 1 + 8 elements, unchanged by the failed pastes.
                Assert.Equal("Boolean[10]", editor.Tree.Nodes[0].Nodes[0].Nodes[0].Text);
            }
        }

        [Theory]
        [InlineData("Name\tx\tNot a number")]
        [InlineData("Name only")]
        [InlineData("Good\t1\r\nNo size\t\tdescription")]
        [InlineData("Zero\t0")]
        [InlineData("Huge\t4096")]
        [InlineData("Too\t1\tmany\tcells")]
        [InlineData("\r\n \r\n")]
        public void TextThatDoesNotParseGivesFalseAndNoRows(string text)
        {
            IEnumerable<string> names;
            IEnumerable<int> sizes;
            IEnumerable<string> descriptions;
            Assert.False(SharedMemoryRegionExtensions.TryParseTableFromString(text, out names, out sizes, out descriptions));
            // The out lists come back empty on failure, even when an earlier line, as in the Good
            // case, parsed.
            Assert.Empty(names);
        }

        private static string[] Describe(IEnumerable<SharedMemoryRegionDataItem> items)
        {
            // An empty description leaves a trailing space, as in "Faults 8 ".
            return items.Select(x => string.Join(" ", x.Name, x.ArraySize, x.Description)).ToArray();
        }
    }
}
