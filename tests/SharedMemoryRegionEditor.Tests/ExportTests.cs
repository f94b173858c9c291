/*
 * Tests that export the activated region as a MATLAB accessor file with Ctrl+E, answering the save
 * dialog and the success box, and that check the written lines. They also check that nothing is
 * written when no region is activated.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SharedMemoryRegionEditor.Tests
{
    /// <summary>
    /// The MATLAB accessor of the selected region.
    /// </summary>
    public class ExportTests
    {
        [Fact]
        public void ExportWritesTheSelectedRegionsAccessor()
        {
            // "activate:0" activates region 0, which is what the export uses, even though the tree
            // later has Region3 selected.
            using (var editor = EditorDriver.WithSample("activate:0"))
            {
                var region = editor.Database.First();
                // These edits change the region objects directly, so the file is written from
                // memory and no save is needed.
                region.Description = "Engine's";
                region.Float32Items.First().Name = "It's";
                editor.Select("db.xml", "Region3");
                editor.Press(Keys.Control | Keys.E, "{folder}/Region0.m", "OK");

                Assert.EndsWith(": Region0.m", editor.Seen[0]);
                Assert.Equal("Matlab Accessor Export: Successfully created Region0.m!", editor.Seen[1]);
                var lines = File.ReadAllLines(Path.Combine(editor.Folder, "Region0.m"));
                Assert.Equal("function region = Region0()", lines[0]);
                Assert.Contains("region.Number = 0;", lines);
                // MATLAB strings double an apostrophe, so Engine's is written as 'Engine''s'.
                Assert.Contains("region.Description = 'Engine''s';", lines);
                Assert.Contains("region.Boolean(end + 1) = struct('Name', 'Running', 'ArraySize', 1, 'Description', 'Engine is running', 'Offset', 0);", lines);
                Assert.Contains("region.Float32(end + 1) = struct('Name', 'It''s', 'ArraySize', 4, 'Description', 'Shaft speeds', 'Offset', 0);", lines);
                // The offset counts the elements before the item in its table: Speed has 4, so
                // Temperature starts at 4.
                Assert.Contains("region.Float32(end + 1) = struct('Name', 'Temperature', 'ArraySize', 2, 'Description', '', 'Offset', 4);", lines);
                // An empty table becomes an empty struct array that has the same fields.
                Assert.Contains("region.String = struct('Name', {}, 'ArraySize', {}, 'Description', {}, 'Offset', {});", lines);
            }
        }

        [Fact]
        public void ExportWithNoRegionSelectedSaysSoAndWritesNothing()
        {
            using (var editor = EditorDriver.WithSample())
            {
                editor.Select("db.xml", "Region0");
                // Selecting a region node in the tree does not activate it, so Ctrl+E only shows
                // an info box.
                editor.Press(Keys.Control | Keys.E, "OK");
                Assert.Equal("Export Info: Please select the region for which you would like to create a Matlab Accessor file.", editor.Seen.Single());
                // Only db.xml is in the folder, so nothing was written.
                Assert.Single(Directory.GetFiles(editor.Folder));
            }
        }
    }
}
