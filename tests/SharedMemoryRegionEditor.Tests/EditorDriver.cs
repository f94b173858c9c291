using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SharedMemoryRegionEditor.Tests
{
    /// <summary>
    /// Runs the real editor form, shown and focused, and reaches its controls and handlers the way
    /// its own wiring does: menu items are clicked, keys go through the form's key handler, and the
    /// message boxes and file dialogs it opens are answered in order.
    /// </summary>
    internal sealed class EditorDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public const string SampleDatabase =
            "<SharedMemoryRegionDatabase Version=\"1\">" +
            "<Region Number=\"0\" Version=\"0\" Description=\"Engine\">" +
            "<Boolean><Item Name=\"Running\" ArraySize=\"1\" Description=\"Engine is running\" /></Boolean>" +
            "<Float32><Item Name=\"Speed\" ArraySize=\"4\" Description=\"Shaft speeds\" /><Item Name=\"Temperature\" ArraySize=\"2\" Description=\"\" /></Float32>" +
            "</Region>" +
            "<Region Number=\"1\" Version=\"0\" Description=\"\" />" +
            "<Region Number=\"3\" Version=\"0\" Description=\"Gearbox\" />" +
            "</SharedMemoryRegionDatabase>";

        /// <summary>
        /// Starts the editor with the given command line, answering the dialogs that the start opens.
        /// </summary>
        public EditorDriver(string folder, string[] args, params string[] answers)
        {
            Folder = folder;
            Answer(() => Form = new global::SharedMemoryRegionEditor.SharedMemoryRegionEditor(args), answers);
            Form.Show();
            Application.DoEvents();
            Tree.Focus();
            Application.DoEvents();
        }

        /// <summary>
        /// Starts the editor on a copy of the sample database, db.xml in a new folder.
        /// </summary>
        public static EditorDriver WithSample(params string[] moreArgs)
        {
            var folder = NewFolder();
            return new EditorDriver(folder, new[] { "SharedMemoryRegionEditor.exe", WriteDatabase(folder, "db.xml", SampleDatabase) }.Concat(moreArgs).ToArray());
        }

        public static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "smr-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public global::SharedMemoryRegionEditor.SharedMemoryRegionEditor Form { get; private set; }
        public string Folder { get; private set; }
        /// <summary>
        /// The captions and messages of the dialogs answered so far, as "Caption: message".
        /// </summary>
        public List<string> Seen { get; } = new List<string>();

        public TreeView Tree { get { return Control<TreeView>("MainTreeView"); } }
        public string HelpText { get { return Control<RichTextBox>("HelpRichTextBox").Text; } }
        public SharedMemoryRegionDatabase Database { get { return Control<SharedMemoryRegionDatabase>("mDatabase"); }  }

        /// <summary>
        /// Writes a database file into the test's folder and returns its path.
        /// </summary>
        public static string WriteDatabase(string folder, string name, string xml)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllText(path, xml);
            return path;
        }

        public T Control<T>(string field) where T : class
        {
            return Field<T>(Form, field);
        }

        public static T Field<T>(Form form, string field) where T : class
        {
            return (T)typeof(global::SharedMemoryRegionEditor.SharedMemoryRegionEditor).GetField(field, Private).GetValue(form);
        }

        /// <summary>
        /// Selects the node found by following the labels' beginnings from the root, as in
        /// Select("db.xml", "Region0", "Float32", "Speed").
        /// </summary>
        public TreeNode Select(params string[] path)
        {
            var nodes = Tree.Nodes;
            TreeNode node = null;
            foreach (var label in path)
            {
                node = nodes.Cast<TreeNode>().First(x => x.Text.StartsWith(label, StringComparison.Ordinal));
                nodes = node.Nodes;
            }

            Tree.SelectedNode = node;
            Tree.Focus();
            Application.DoEvents();
            return node;
        }

        /// <summary>
        /// Clicks a menu item or button of the form, answering the dialogs it opens.
        /// </summary>
        public void Click(string field, params string[] answers)
        {
            Answer(() =>
            {
                var item = Control<object>(field);
                if (item is ToolStripItem)
                {
                    ((ToolStripItem)item).PerformClick();
                }
                else
                {
                    ((Button)item).PerformClick();
                }
            }, answers);
        }

        /// <summary>
        /// Presses keys on the form, which previews them, answering the dialogs they open.
        /// </summary>
        public void Press(Keys keys, params string[] answers)
        {
            Answer(() => typeof(global::SharedMemoryRegionEditor.SharedMemoryRegionEditor)
                .GetMethod("OnKeyDown", Private, null, new[] { typeof(object), typeof(KeyEventArgs) }, null)
                .Invoke(Form, new object[] { Form, new KeyEventArgs(keys) }), answers);
        }

        /// <summary>
        /// Runs the action while a timer answers the dialogs it opens, in order: a message box gets
        /// the button of that text ("Yes", "No", "Cancel", "OK"), a file dialog gets the answer as
        /// its file name (with {folder} standing for the test's folder) and is confirmed. A dialog
        /// with no answer left is cancelled, and the test fails.
        /// </summary>
        public void Answer(Action action, params string[] answers)
        {
            var left = new Queue<string>(answers.Select(x => x.Replace("{folder}", Folder)));
            var handled = new HashSet<Form>();
            var unexpected = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(x => x != Form && x.Visible && !handled.Contains(x)).ToList())
                {
                    handled.Add(dialog);
                    var message = dialog.GetType().GetField("msgbox_text", Private);
                    Seen.Add(dialog.Text + (message == null ? string.Empty : ": " + message.GetValue(dialog)));
                    if (left.Count == 0)
                    {
                        unexpected.Add(Seen.Last());
                        dialog.Close();
                        continue;
                    }

                    var answer = left.Dequeue();
                    var buttons = AllControls(dialog).OfType<Button>().ToList();
                    if (message == null)
                    {
                        var fileName = AllControls(dialog).OfType<ComboBox>().First(x => x.GetType() == typeof(ComboBox) && x.DropDownStyle != ComboBoxStyle.DropDownList);
                        Seen[Seen.Count - 1] += ": " + fileName.Text;
                        fileName.Text = answer;
                        buttons.First(x => x.Text == "Save" || x.Text == "Open").PerformClick();
                    }
                    else
                    {
                        buttons.First(x => x.Text == answer).PerformClick();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }

            Assert.Empty(unexpected);
            Assert.Empty(left);
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                // Closing asks about unsaved changes; the answer No closes without saving.
                Answer(() => Form.Close(), Database != null && (Database.HasDatabaseChangedSinceLastSave || Database.Any(x => x.HasRegionChangedSinceLastSave)) ? new[] { "No" } : new string[0]);
                Form.Dispose();
            }

            Application.DoEvents();
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(AllControls(x)));
        }
    }
}
