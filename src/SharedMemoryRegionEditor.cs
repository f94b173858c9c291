using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ObtanixASBGenI.Simulink.Blocksets.SharedMemoryRegion;

namespace SharedMemoryRegionEditor
{
    public partial class SharedMemoryRegionEditor : Form
    {
        #region Public Types

        /// <summary>
        /// Raised by SelectRegion each time a region node is marked, carrying the marked region and
        /// the database that owns it. A handler can only be attached after construction, so it
        /// misses any activation the constructor makes from the command line.
        /// </summary>
        public event EventHandler<SharedMemoryRegionSelectedEventArgs> RegionSelected;

        #endregion

        #region Private Fields

        /// <summary>
        /// Set by OnTreeViewAfterSelect while it copies the selected model's values into the editor
        /// controls. The controls' change handlers test it and skip writing back, so filling the
        /// panel is not treated as a user edit.
        /// </summary>
        private bool mSuspendUpdates = false;
        /// <summary>
        /// The one database the editor works on. Loading or creating another replaces it, and it
        /// stays null until a load succeeds.
        /// </summary>
        private SharedMemoryRegionDatabase mDatabase = null;

        #endregion

        #region Public Properties

        /// <summary>
        /// Set together with SelectedRegion by SelectRegion and cleared by ResetSelectedRegion. It
        /// holds the Tag of the database node that is the parent of the marked region node.
        /// </summary>
        public SharedMemoryRegionDatabase SelectedRegionDatabase { get; private set; }
        /// <summary>
        /// The region last marked through SelectRegion, or null. RefreshTreeView reads it to
        /// restore the highlight after rebuilding the tree.
        /// </summary>
        public SharedMemoryRegionViewModel SelectedRegion { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SharedMemoryRegionEditor() : this(Environment.GetCommandLineArgs())
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SharedMemoryRegionEditor(string[] args)
        {
            // Must run first, because the argument handling below fills MainTreeView and
            // HelpRichTextBox, which are created here.
            InitializeComponent();

            // -1 means no region was requested. A valid activate argument overwrites it with the
            // parsed number.
            var activeRegionIndex = -1;
            mDatabase = null;

            // Environment.GetCommandLineArgs puts the program path first, so through the default
            // constructor that element is seen here too. It matches neither test below unless it
            // ends in .xml.
            if (args != null && args.Length > 0)
            {
                // Arguments are handled in order. Each .xml path that loads replaces the previous
                // database, so the last loadable file wins. An activate argument counts only if a
                // database was already loaded by an argument before it.
                foreach (var arg in args)
                {
                    // Ignore invalid arguments
                    if (string.IsNullOrEmpty(arg))
                    {
                        continue;
                    }

                    // The suffix test is case-sensitive, so a path ending in .XML is not treated
                    // as a database.
                    if (arg.EndsWith(".xml"))
                    {
                        // Load the specified xml file
                        SharedMemoryRegionDatabase database;
                        // A failed load has already shown its error box in TryLoadDatabase, and
                        // any database loaded by an earlier argument stays in place.
                        if (TryLoadDatabase(arg, out database))
                        {
                            mDatabase = database;
                        }
                    }
                    else if (mDatabase != null && Regex.IsMatch(arg, @"^(-activate:|activate:)(\d+)$"))
                    {
                        // Activate the specified shared memory region number
                        var activateString = Regex.Split(arg, @"^(-activate:|activate:)(\d+)$", RegexOptions.IgnoreCase).Where(x => !string.IsNullOrWhiteSpace(x)).LastOrDefault();
                        // For -activate:12 the split yields an empty string, -activate:, 12 and an
                        // empty string; dropping the blanks and taking the last entry leaves 12.
                        // IsMatch is case-sensitive, so only the lowercase prefixes reach this
                        // point. If the digits overflow an int, TryParse fails and sets the index
                        // to 0.
                        int.TryParse(activateString, out activeRegionIndex);
                    }
                }

                // Refresh tree view after parsing command line
                RefreshTreeView();
            }

            // Select the user requested shared memory region, or display the getting started help
            if (MainTreeView.Nodes.Count == 0)
            {
                // Reached when the tree is empty: either no arguments were given, or none of them
                // loaded a database.
                HelpRichTextBox.Text = Properties.Resources.GettingStartedNoRegionLoadedHelpText;
            }
            else if (activeRegionIndex >= 0 && mDatabase != null)
            {
                // The first region whose number equals the requested one is marked. When none
                // matches, nothing is marked and no message is shown.
                foreach (var region in mDatabase)
                {
                    if (region.RegionNumber == activeRegionIndex)
                    {
                        // SelectRegion highlights the node and raises RegionSelected before the
                        // form is shown.
                        SelectRegion(region);
                        break;
                    }
                }
            }
        }

        #endregion


        #region Tool Strip Events
        /// <summary>
        /// Lets the user pick one or more XML files and loads them in the order the dialog returns
        /// them. The last one that loads becomes the database.
        /// </summary>
        private void OnOpenSharedMemoryRegionDatabase(object sender, EventArgs e)
        {
            var fileDialog = new OpenFileDialog
            {
                Title = "Load Shared Memory Region Database",
                Filter = "Shared Memory Region Database (*.xml)|*.xml|All Files (*.*)|*.*",
                Multiselect = true
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Loading stops at the first file that fails, but a database loaded from an
                // earlier file in the same pick is kept.
                foreach (var fileName in fileDialog.FileNames)
                {
                    //Try to Load the selected region database
                    SharedMemoryRegionDatabase database;
                    if (TryLoadDatabase(fileName, out database))
                    {
                        mDatabase = database;
                    }
                    else
                    {
                        break;
                    }
                }

                // Runs after any confirmed dialog, even when nothing loaded, and rebuilds the tree
                // from whatever mDatabase now holds.
                RefreshTreeView();
            }
        }

        /// <summary>
        /// Creates an empty database at a path the user picks, writes it to disk and reads it back.
        /// The editor then works on the object produced by ReadFromFile rather than the one
        /// constructed here.
        /// </summary>
        private void OnCreateNewDatabase(object sender, EventArgs e)
        {
            var fileDialog = new SaveFileDialog
            {
                Title = "Save Shared Memory Region Database",
                Filter = "Shared Memory Region Database (*.xml)|*.xml|All Files (*.*)|*.*",
                AddExtension = true,
                DefaultExt = ".xml",
                FileName = "MySharedMemoryRegion.xml"
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Create the new database
                var database = new SharedMemoryRegionDatabase(new FileInfo(fileDialog.FileName), 1, null);

                // Save the new database to file
                SaveToDatabase(fileDialog.FileName, database);

                // Try to load the new database and refresh the ui
                SharedMemoryRegionDatabase newDatabase;
                // If the reread fails, TryLoadDatabase reports it and the previous database stays
                // loaded, even though the new file has already been written.
                if (TryLoadDatabase(fileDialog.FileName, out newDatabase))
                {
                    mDatabase = newDatabase;
                    RefreshTreeView();
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from mDatabase.GetRoot(), discarding the old nodes and their
        /// styling, then reapplies the region highlight.
        /// </summary>
        private void RefreshTreeView()
        {
            // Clear the tree view
            MainTreeView.Nodes.Clear();

            // Display database structures in tree view
            if (mDatabase != null)
            {
                // GetRoot supplies a ready-made node for the database with its children beneath
                // it, and it becomes the only top-level node.
                var root = mDatabase.GetRoot();
                MainTreeView.Nodes.Add(root);
            }

            // Re-select the current region
            if (SelectedRegion != null)
            {
                // Reset selected region
                var selectedRegion = SelectedRegion;
                // The reference is copied first because ResetSelectedRegion sets SelectedRegion to
                // null. SelectRegion then finds the same view model by reference among the new
                // nodes, styles it again and raises RegionSelected once more.
                ResetSelectedRegion();

                // Select the new region
                SelectRegion(selectedRegion);
            }
        }

        /// <summary>
        /// Writes the current database to a file the user picks, suggesting mDatabase.Name as the
        /// file name.
        /// </summary>
        private void OnSaveAs(object sender, EventArgs e)
        {
            // Unlike OnSave, a missing database is reported to the user rather than ignored.
            if (mDatabase == null)
            {
                MessageBox.Show("Nothing available to save.", "Save Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            var fileDialog = new SaveFileDialog
            {
                Title = "Save Shared Memory Region Database",
                Filter = "Shared Memory Region Database (*.xml)|*.xml|All Files (*.*)|*.*",
                AddExtension = true,
                DefaultExt = ".xml",
                FileName = mDatabase.Name
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // SaveToDatabase reports write errors itself. On success it clears the change
                // indicator and rebuilds the tree.
                SaveToDatabase(fileDialog.FileName, mDatabase);
            }
        }

        /// <summary>
        /// Writes back to the file recorded in mDatabase.DatabaseFileName without prompting. It is
        /// bound to the Save menu item and to Ctrl+S.
        /// </summary>
        private void OnSave(object sender, EventArgs e)
        {
            if (mDatabase == null)
            {
                return;
            }

            SaveToDatabase(mDatabase.DatabaseFileName, mDatabase);
        }

        /// <summary>
        /// Sets Cancel before closing, so OnFormClosed keeps Cancel as the result whatever region
        /// is marked. OnFormClosing may still prompt to save and can stop the close.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wraps ReadFromFile so a load never throws to the caller. Any exception becomes an error
        /// box, a null database and false, and each caller then leaves its current database alone.
        /// </summary>
        private bool TryLoadDatabase(string fileName, out SharedMemoryRegionDatabase database)
        {
            try
            {
                database = SharedMemoryRegionDatabase.ReadFromFile(fileName);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Load Error: {0}", ex.Message), "Load Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                database = null;
                return false;
            }
        }

        #endregion

        #region Tree View Events

        /// <summary>
        /// Fills the editor panel for the newly selected node. Every editor is disabled first, only
        /// the ones that fit the node's kind are enabled again, and the help box shows the text for
        /// that kind.
        /// </summary>
        private void OnTreeViewAfterSelect(object sender, TreeViewEventArgs e)
        {
            var treeView = sender as TreeView;
            RegionNumberNumericUpDown.Enabled = false;
            RegionDescriptionTextBox.Enabled = false;
            ItemNameTextBox.Enabled = false;
            ArraySizeNumericUpDown.Enabled = false;
            ItemDescriptionTextBox.Enabled = false;
            SelectButton.Enabled = false;

            // With no selection the controls stay disabled and keep their last values.
            if (treeView != null && treeView.SelectedNode != null)
            {
                // Setting the control values below raises their change handlers. With the flag
                // set, those handlers skip writing back, so merely selecting a node does not alter
                // the model.
                mSuspendUpdates = true;

                if (treeView.SelectedNode.Tag is SharedMemoryRegionDatabase)
                {
                    HelpRichTextBox.Text = Properties.Resources.DatabaseSelectedHelpText;
                }
                else if (treeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                {
                    var region = treeView.SelectedNode.Tag as SharedMemoryRegionViewModel;
                    RegionNumberNumericUpDown.Enabled = true;
                    RegionDescriptionTextBox.Enabled = true;
                    // NumericUpDown rejects a value outside its Minimum and Maximum, so this
                    // assignment succeeds only when the region number lies within 0 to 127.
                    RegionNumberNumericUpDown.Value = region.RegionNumber;
                    RegionDescriptionTextBox.Text = region.Description;
                    HelpRichTextBox.Text = Properties.Resources.RegionSelectedHelpText;
                    SelectButton.Enabled = true;
                }
                else if (treeView.SelectedNode.Parent != null && treeView.SelectedNode.Parent.Tag is SharedMemoryRegionViewModel)
                {
                    // Table nodes are recognised by position, as any child of a region node,
                    // rather than by tag type. This test comes before the item test, and an item's
                    // parent is a table rather than a region, so item nodes still reach the next
                    // branch.
                    HelpRichTextBox.Text = Properties.Resources.TableSelectedHelpText;
                }
                else if (treeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                {
                    ItemNameTextBox.Enabled = true;
                    ArraySizeNumericUpDown.Enabled = true;
                    ItemDescriptionTextBox.Enabled = true;
                    var dataItem = treeView.SelectedNode.Tag as SharedMemoryRegionDataItem;
                    ItemNameTextBox.Text = dataItem.Name;
                    // The item's array size has to lie within the spinner's range of 1 to 4095, or
                    // this assignment throws.
                    ArraySizeNumericUpDown.Value = dataItem.ArraySize;
                    ItemDescriptionTextBox.Text = dataItem.Description;
                    HelpRichTextBox.Text = Properties.Resources.ElementSelectedHelpText;
                }

                // Cleared only after all values are in place, so later typing in the fields is
                // written back to the model.
                mSuspendUpdates = false;
            }
        }

        /// <summary>
        /// Walks from the given node up through its parents to the first node tagged with a region
        /// view model, then confirms by reference that the region belongs to mDatabase. For an item
        /// node the path is item, table, region. For the database node the walk reaches the root
        /// without finding a region and returns false.
        /// </summary>
        private bool FindViewModelFromNode(TreeNode node, out SharedMemoryRegionViewModel sharedMemoryRegion)
        {
            if (node != null)
            {
                // A node with a null Tag ends the walk.
                while (node.Tag != null)
                {
                    if (node.Tag is SharedMemoryRegionViewModel)
                    {
                        if (mDatabase == null)
                        {
                            break;
                        }

                        // The region is accepted only when the same instance is in mDatabase, so a
                        // node whose region has been removed from the database does not resolve.
                        foreach (var region in mDatabase)
                        {
                            if (ReferenceEquals(region, node.Tag))
                            {
                                sharedMemoryRegion = region;
                                return true;
                            }
                        }

                        // A region node was reached but its view model is not in mDatabase, so the
                        // search fails rather than looking further up.
                        break;
                    }

                    if (node.Parent == null)
                    {
                        break;
                    }

                    node = node.Parent;
                }
            }

            sharedMemoryRegion = null;
            return false;
        }

        /// <summary>
        /// Items are matched by reference to the node's Tag, so two items that render the same
        /// text, in one region or in two, each resolve to their own node's item. Returns the item
        /// and the region that holds it.
        /// </summary>
        private bool FindDataItemFromNode(TreeNode node, out SharedMemoryRegionViewModel sharedMemoryRegion, out SharedMemoryRegionDataItem dataItem)
        {
            if (mDatabase != null)
            {
                foreach (var region in mDatabase)
                {
                    // Every region's AllItems is scanned in turn, so the cost grows with the total
                    // number of items in the database. A null mDatabase returns false without
                    // reading the node.
                    foreach (var item in region.AllItems)
                    {
                        if (ReferenceEquals(item, node.Tag))
                        {
                            sharedMemoryRegion = region;
                            dataItem = item;
                            return true;
                        }
                    }
                }
            }

            sharedMemoryRegion = null;
            dataItem = null;
            return false;
        }

        #endregion


        /// <summary>
        /// Writes the given database to fileName. Only if that succeeds does it clear mDatabase's
        /// change indicator and rebuild the tree; any exception becomes an error box and leaves the
        /// indicator as it was.
        /// </summary>
        private void SaveToDatabase(string fileName, SharedMemoryRegionDatabase database)
        {
            try
            {
                database.WriteToFile(fileName);

                if (mDatabase != null)
                {
                    mDatabase.ClearChangedIndicator();
                }

                // The rebuild also restores the region highlight through RefreshTreeView.
                RefreshTreeView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Save Error: {0}", ex.Message), "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Resets a node's text from its Tag's ToString(). When the node is a region, its parent's
        /// text is refreshed as well, and the recursion stops at the first ancestor whose tag is
        /// not a region. Child nodes are not touched.
        /// </summary>
        private void RefreshTreeNode(TreeNode node)
        {
            if (node.Tag != null)
            {
                node.Text = node.Tag.ToString();
            }

            if (node.Tag is SharedMemoryRegionViewModel && node.Parent != null)
            {
                RefreshTreeNode(node.Parent);
            }
        }

        /// <summary>
        /// Brings one region's part of the tree back in line with the model after an edit, without
        /// rebuilding the whole tree. A region node refreshes its own text and then each child. An
        /// item node hands off to its grandparent, the region. A table node refreshes the region's
        /// text, its own count header and its children.
        /// </summary>
        private void RefreshTreeViewHierarchyFrom(TreeNode node)
        {
            if (node != null)
            {
                if (node.Tag is SharedMemoryRegionViewModel)
                {
                    SharedMemoryRegionViewModel region;
                    // Children are refreshed only when the region still belongs to mDatabase.
                    if (FindViewModelFromNode(node, out region))
                    {
                        node.Text = region.ToString();

                        // Each child of a region is a table node, so each call below lands in one
                        // of the table branches.
                        foreach (var child in node.Nodes)
                        {
                            RefreshTreeViewHierarchyFrom(child as TreeNode);
                        }
                    }
                }
                else if (node.Tag is SharedMemoryRegionDataItem)
                {
                    // A change to one item is redrawn by refreshing its whole region, which in
                    // turn refreshes every table under it. Parent.Parent relies on the item
                    // sitting directly under a table that sits directly under a region.
                    RefreshTreeViewHierarchyFrom(node.Parent.Parent);
                }
                else if (node.Tag is SharedMemoryRegionBooleanDataItemCollection)
                {
                    SharedMemoryRegionViewModel region;
                    // For a table node the parent is the region node, so the lookup starts there.
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        // The region's text is refreshed first, then the table header, built from
                        // the region's count property; a BooleanCount of 3 gives Boolean[3].
                        RefreshTreeNode(node.Parent);
                        node.Text = string.Format("Boolean[{0}]", region.BooleanCount);
                        // When the number of child nodes differs from the number of items, as
                        // after an add, delete, clear or paste, the children are replaced with
                        // each item's Root node.
                        if (node.Nodes.Count != region.BooleanItems.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.BooleanItems.Count(); ++i)
                            {
                                node.Nodes.Add(region.BooleanItems.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            // When the count matches, as after a move or rename, the existing
                            // nodes are kept and retagged by position. The tree's selected node
                            // therefore stays in the tree but now shows whichever item occupies
                            // its slot.
                            for (int i = 0; i < region.BooleanItems.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.BooleanItems.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionUInt8DataItemCollection)
                {
                    // UInt8 tables follow the same steps as Boolean: region text, count header,
                    // then either rebuild or retag the children.
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        RefreshTreeNode(node.Parent);
                        node.Text = string.Format("UInt8[{0}]", region.UInt8Count);
                        if (node.Nodes.Count != region.UInt8Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.UInt8Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.UInt8Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.UInt8Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.UInt8Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionInt8DataItemCollection)
                {
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        RefreshTreeNode(node.Parent);
                        node.Text = string.Format("Int8[{0}]", region.Int8Count);
                        if (node.Nodes.Count != region.Int8Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.Int8Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.Int8Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.Int8Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.Int8Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionUInt16DataItemCollection)
                {
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        RefreshTreeNode(node.Parent);
                        node.Text = string.Format("UInt16[{0}]", region.UInt16Count);
                        if (node.Nodes.Count != region.UInt16Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.UInt16Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.UInt16Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.UInt16Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.UInt16Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionInt16DataItemCollection)
                {
                    // From Int16 on, the region text is refreshed before the lookup, so it is
                    // updated even when the region cannot be found in mDatabase.
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("Int16[{0}]", region.Int16Count);
                        if (node.Nodes.Count != region.Int16Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.Int16Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.Int16Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.Int16Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.Int16Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionUInt32DataItemCollection)
                {
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("UInt32[{0}]", region.UInt32Count);
                        if (node.Nodes.Count != region.UInt32Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.UInt32Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.UInt32Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.UInt32Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.UInt32Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionInt32DataItemCollection)
                {
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("Int32[{0}]", region.Int32Count);
                        if (node.Nodes.Count != region.Int32Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.Int32Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.Int32Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.Int32Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.Int32Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionFloat32DataItemCollection)
                {
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("Float32[{0}]", region.Float32Count);
                        if (node.Nodes.Count != region.Float32Items.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.Float32Items.Count(); ++i)
                            {
                                node.Nodes.Add(region.Float32Items.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.Float32Items.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.Float32Items.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionTimerDataItemCollection)
                {
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("Timer[{0}]", region.TimerCount);
                        if (node.Nodes.Count != region.TimerItems.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.TimerItems.Count(); ++i)
                            {
                                node.Nodes.Add(region.TimerItems.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.TimerItems.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.TimerItems.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }

                        return;
                    }
                }
                else if (node.Tag is SharedMemoryRegionStringDataItemCollection)
                {
                    // String tables close the chain. A node whose tag matches none of these types,
                    // such as the database node, is left unchanged.
                    RefreshTreeNode(node.Parent);
                    SharedMemoryRegionViewModel region;
                    if (FindViewModelFromNode(node.Parent, out region))
                    {
                        node.Text = string.Format("String[{0}]", region.StringCount);
                        if (node.Nodes.Count != region.StringItems.Count())
                        {
                            node.Nodes.Clear();
                            for (int i = 0; i < region.StringItems.Count(); ++i)
                            {
                                node.Nodes.Add(region.StringItems.ElementAt(i).Root);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < region.StringItems.Count(); ++i)
                            {
                                node.Nodes[i].Tag = region.StringItems.ElementAt(i);
                                RefreshTreeNode(node.Nodes[i]);
                            }
                        }
                    }
                }
            }
        }

        #region Form Events

        /// <summary>
        /// Writes the spinner value into the region found from the selected node and refreshes its
        /// text. No comparison is made with other regions, so two regions can end up with the same
        /// number.
        /// </summary>
        private void OnRegionNumberChanged(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            // The flag is tested after the lookup. During OnTreeViewAfterSelect it is set, so the
            // value just loaded from the region is not written back.
            if (FindViewModelFromNode(MainTreeView.SelectedNode, out region) && !mSuspendUpdates)
            {
                region.RegionNumber = (int)RegionNumberNumericUpDown.Value;
                // A region node's refresh also updates its parent, the database node.
                RefreshTreeNode(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Follows the same steps as the region number: the description box's text is copied into
        /// the region on each keystroke, and only that node and its parent are redrawn.
        /// </summary>
        private void OnRegionDescriptionChanged(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            if (FindViewModelFromNode(MainTreeView.SelectedNode, out region) && !mSuspendUpdates)
            {
                region.Description = RegionDescriptionTextBox.Text;
                RefreshTreeNode(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Applies the spinner value, kept within 1 to 4095 by the control, to the selected node's
        /// item.
        /// </summary>
        private void OnItemArraySizeChanged(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            SharedMemoryRegionDataItem dataItem;
            if (FindDataItemFromNode(MainTreeView.SelectedNode, out region, out dataItem) && !mSuspendUpdates)
            {
                dataItem.ArraySize = (int)ArraySizeNumericUpDown.Value;
                // Refreshing from the item climbs to its region, so the table header and every
                // item text in that region are recomputed after the size changes.
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Runs on every keystroke in the name box, renaming the item each time. Names are not
        /// compared with other items here.
        /// </summary>
        private void OnItemNameTextChanged(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            SharedMemoryRegionDataItem dataItem;
            if (FindDataItemFromNode(MainTreeView.SelectedNode, out region, out dataItem) && !mSuspendUpdates)
            {
                // The refresh after this rewrites the node text from the renamed item.
                dataItem.Name = ItemNameTextBox.Text;
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Copies the description box into the item found from the selected node on each keystroke
        /// and redraws the item's region.
        /// </summary>
        private void OnItemDescriptionTextChanged(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            SharedMemoryRegionDataItem dataItem;
            if (FindDataItemFromNode(MainTreeView.SelectedNode, out region, out dataItem) && !mSuspendUpdates)
            {
                dataItem.Description = ItemDescriptionTextBox.Text;
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Adds a region with the lowest number not already in use, then rebuilds the tree. With no
        /// database loaded it does nothing.
        /// </summary>
        private void OnAddRegion(object sender, EventArgs e)
        {
            int regionNumber = 0;
            if (mDatabase != null)
            {
                // With regions 0, 1 and 3 present, the loop stops at 2. It tests 0 through 126; if
                // all of those are taken it ends at 127, which is then used without being tested.
                while (regionNumber < 127)
                {
                    if (!mDatabase.Any(y => y.RegionNumber == regionNumber))
                    {
                        break;
                    }

                    ++regionNumber;
                }

                mDatabase.Add(new SharedMemoryRegionViewModel(regionNumber, 0));
                // The whole tree is rebuilt because the new region's node and its table nodes come
                // from GetRoot.
                RefreshTreeView();
            }
        }

        #endregion

        #region Keyboard Events

        /// <summary>
        /// Handles the editor's shortcuts. The designer sets KeyPreview, so the form sees keys
        /// before the focused control, and setting e.Handled keeps a consumed key from reaching
        /// that control. Most shortcuts act only while the tree has focus.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Captured before any handler runs, so the PageUp and PageDown cases can still reach
            // the node's old parent after the move.
            var node = MainTreeView.SelectedNode;

            // Key Down Control Events
            if (e.Control)
            {
                // Every Control combination ends at the return after this switch, so Ctrl+Delete
                // does not reach the plain Delete case.
                switch (e.KeyCode)
                {
                    // Ctrl+A adds an item when a table or an item is selected, and adds a region
                    // when the database node is selected. On a region node it does nothing.
                    case Keys.A:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if ((MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem))
                            {
                                // OnAddTableItem climbs from an item node to its table, so adding
                                // from an item appends to that item's table.
                                OnAddTableItem(null, null);
                                e.Handled = true;
                            }
                            else if (node.Tag is SharedMemoryRegionDatabase)
                            {
                                OnAddRegion(null, null);
                                e.Handled = true;
                            }
                        }
                        break;

                    // Ctrl+C copies only from table nodes. On any other node the key is not marked
                    // handled and passes on to the tree.
                    case Keys.C:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if ((MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>))
                            {
                                OnCopyTableToClipboard(null, null);
                                e.Handled = true;
                            }
                        }
                        break;

                    // Ctrl+E is accepted on region nodes, but the export writes the region marked
                    // through Select, which can differ from the focused node.
                    case Keys.E:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                            {
                                OnExportMatlabAccessor(null, null);
                                e.Handled = true;
                            }
                        }
                        break;

                    case Keys.Up:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                            {
                                // Ctrl+Up raises the selected item's array size by one, clamped to
                                // the spinner's Maximum, so 4095 stays 4095. The change goes
                                // through OnItemArraySizeChanged just like a spinner click.
                                ArraySizeNumericUpDown.Value = Math.Min(ArraySizeNumericUpDown.Maximum, ArraySizeNumericUpDown.Value + 1);
                                e.Handled = true;
                            }
                        }
                        break;

                    case Keys.Down:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                            {
                                // Ctrl+Down lowers the size by one, held at the spinner's Minimum,
                                // so 1 stays 1.
                                ArraySizeNumericUpDown.Value = Math.Max(ArraySizeNumericUpDown.Minimum, ArraySizeNumericUpDown.Value - 1);
                                e.Handled = true;
                            }
                        }
                        break;



                    // Keys.Next is PageDown. Ctrl+PageDown moves the selected item down within its
                    // table, or the selected region down within the database, then reselects by
                    // tag.
                    case Keys.Next:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                            {
                                var oldTag = MainTreeView.SelectedNode.Tag;
                                OnMoveDownItem(null, null);
                                // Moving an item retags the table's existing nodes in place, so
                                // the selected node would now show its neighbour. Searching the
                                // old parent for the moved item's tag moves the selection along
                                // with the item.
                                SelectNodeWithTag(node.Parent, oldTag);
                                e.Handled = true;
                            }
                            else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                            {
                                var oldTag = MainTreeView.SelectedNode.Tag;
                                OnMoveDownSharedMemoryRegion(null, null);
                                SelectNodeWithTag(node.Parent, oldTag);
                                e.Handled = true;
                            }
                        }
                        break;

                    // Keys.Prior is PageUp, and this case mirrors PageDown with the upward moves.
                    case Keys.Prior:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                            {
                                var oldTag = MainTreeView.SelectedNode.Tag;
                                OnMoveUpItem(null, null);
                                SelectNodeWithTag(node.Parent, oldTag);
                                e.Handled = true;
                            }
                            else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                            {
                                var oldTag = MainTreeView.SelectedNode.Tag;
                                OnMoveUpSharedMemoryRegion(null, null);
                                SelectNodeWithTag(node.Parent, oldTag);
                                e.Handled = true;
                            }
                        }
                        break;

                    // Ctrl+O, Ctrl+N and Ctrl+S act whichever control has focus.
                    case Keys.O:
                        OnOpenSharedMemoryRegionDatabase(null, null);
                        e.Handled = true;
                        break;

                    case Keys.N:
                        OnCreateNewDatabase(null, null);
                        e.Handled = true;
                        break;

                    case Keys.S:
                        OnSave(null, null);
                        e.Handled = true;
                        break;

                    // Ctrl+Shift+V appends the clipboard rows to the selected table and Ctrl+V
                    // replaces the table with them. Both act only on table nodes.
                    case Keys.V:
                        if (!MainTreeView.Focused)
                        {
                            break;
                        }

                        if (node != null)
                        {
                            if ((MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>) ||
                                (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>))
                            {
                                // Call relevant event
                                if (e.Shift)
                                {
                                    OnAppendTableFromClipboard(null, null);
                                }
                                else
                                {
                                    OnReplaceTableFromClipboard(null, null);
                                }

                                e.Handled = true;
                            }
                        }
                        break;
                }

                return;
            }

            // Key Down Events

            switch (e.KeyCode)
            {
                // Plain Delete acts on the tree selection only while the tree has focus and a
                // database is loaded, so Delete typed in a text box edits the text as usual.
                case Keys.Delete:
                    var indexToSelect = -1;
                    if (mDatabase != null && MainTreeView.Focused && MainTreeView.SelectedNode != null)
                    {
                        if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                        {
                            SharedMemoryRegionViewModel sharedMemoryRegion;
                            if (FindViewModelFromNode(MainTreeView.SelectedNode, out sharedMemoryRegion))
                            {
                                sharedMemoryRegion.Remove(MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItem);
                                // An index is kept only when a node follows the deleted one.
                                // Deleting the last item in a table keeps no index.
                                if (MainTreeView.SelectedNode.NextNode != null)
                                {
                                    indexToSelect = MainTreeView.SelectedNode.Index;
                                }

                                // Refreshing from the item node redraws its whole region, which
                                // drops the deleted item's node from its table.
                                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);

                                if (indexToSelect >= 0 && indexToSelect < MainTreeView.SelectedNode.Nodes.Count)
                                {
                                    MainTreeView.SelectedNode = MainTreeView.SelectedNode.Nodes[indexToSelect];
                                }

                                e.Handled = true;
                            }
                        }
                        else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                        {
                            // Deleting a region asks for confirmation, naming its number and the
                            // database. The key is marked handled even when the answer is No.
                            if (MessageBox.Show(string.Format("Are you sure you want to delete Region{0} from {1}?", (MainTreeView.SelectedNode.Tag as SharedMemoryRegionViewModel).RegionNumber, mDatabase.Name), "Delete Region", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                mDatabase.Remove(MainTreeView.SelectedNode.Tag as SharedMemoryRegionViewModel);
                                RefreshTreeView();
                            }

                            e.Handled = true;
                        }
                        else if (MainTreeView.SelectedNode.Parent != null && MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionViewModel)
                        {
                            // OnClearTable asks for confirmation itself.
                            OnClearTable(null, null);

                            e.Handled = true;
                        }
                    }

                    break;

            }
        }

        #endregion

        #region Main Tree View Events

        /// <summary>
        /// Shows the context menu that fits the node under a right-click. The node is selected
        /// first, so the menu's handlers, which act on MainTreeView.SelectedNode, target the
        /// clicked node rather than the previous selection.
        /// </summary>
        private void OnMainTreeViewMouseUp(object sender, MouseEventArgs e)
        {
            var node = MainTreeView.GetNodeAt(e.X, e.Y);

            // Left clicks and clicks on empty space are ignored here.
            if (node != null && e.Button == MouseButtons.Right)
            {
                MainTreeView.SelectedNode = node;

                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDatabase)
                {
                    // Each tag kind has its own menu: database, region, table and item. A node
                    // whose tag matches none of them gets no menu.
                    DatabaseContextMenu.Show(MainTreeView, e.X, e.Y);
                    MainTreeView.SelectedNode = node;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel)
                {
                    RegionContextMenu.Show(MainTreeView, e.X, e.Y);
                    MainTreeView.SelectedNode = node;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem> ||
                         MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>)
                {
                    TableContextMenu.Show(MainTreeView, e.X, e.Y);
                    MainTreeView.SelectedNode = node;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                {
                    ItemContextMenu.Show(MainTreeView, e.X, e.Y);
                    MainTreeView.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// Appends one default item to the selected table, or to the table that holds the selected
        /// item. It is named from the table type and the region's count (Bool_4 when BooleanCount
        /// is 3) and gets an index equal to the number of items already in the table, an array size
        /// of 1 and no description.
        /// </summary>
        private void OnAddTableItem(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            SharedMemoryRegionDataItem tableItem = null;
            var candidateNode = MainTreeView.SelectedNode;

            // The region lookup must succeed first, so nothing is added for a node outside a
            // region of the loaded database.
            if (candidateNode != null && FindViewModelFromNode(candidateNode, out region))
            {
                // Select the holding node, in case of a child node (node is the element within the table)
                if (candidateNode.Tag is SharedMemoryRegionDataItem)
                {
                    candidateNode = candidateNode.Parent;
                }

                // New elements should be added in the next available space in the memory region
                if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    var newElementName = string.Format("Bool_{0}", region.BooleanCount + 1);
                    tableItem = new SharedMemoryRegionBooleanDataItem(region.BooleanItems.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    var newElementName = string.Format("UInt8_{0}", region.UInt8Count + 1);
                    tableItem = new SharedMemoryRegionUInt8DataItem(region.UInt8Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    var newElementName = string.Format("Int8_{0}", region.Int8Count + 1);
                    tableItem = new SharedMemoryRegionInt8DataItem(region.Int8Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    var newElementName = string.Format("UInt16_{0}", region.UInt16Count + 1);
                    tableItem = new SharedMemoryRegionUInt16DataItem(region.UInt16Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    var newElementName = string.Format("Int16_{0}", region.Int16Count + 1);
                    tableItem = new SharedMemoryRegionInt16DataItem(region.Int16Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    var newElementName = string.Format("UInt32_{0}", region.UInt32Count + 1);
                    tableItem = new SharedMemoryRegionUInt32DataItem(region.UInt32Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    var newElementName = string.Format("Int32_{0}", region.Int32Count + 1);
                    tableItem = new SharedMemoryRegionInt32DataItem(region.Int32Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    var newElementName = string.Format("Float32_{0}", region.Float32Count + 1);
                    tableItem = new SharedMemoryRegionFloat32DataItem(region.Float32Items.Count(), 1, newElementName, null);
                }
                else if (candidateNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    var newElementName = string.Format("Timer_{0}", region.TimerCount + 1);
                    tableItem = new SharedMemoryRegionTimerDataItem(region.TimerItems.Count(), 1, newElementName, null);
                }
                else
                {
                    // A tag not matched by the tests above lands in the String table, since this
                    // is the default branch.
                    var newElementName = string.Format("String_{0}", region.StringCount + 1);
                    tableItem = new SharedMemoryRegionStringDataItem(region.StringItems.Count(), 1, newElementName, null);
                }

                // Add the table item
                region.Add(tableItem);

                // Refresh the ui
                RefreshTreeViewHierarchyFrom(candidateNode);
            }
        }

        /// <summary>
        /// Empties the selected table after a Yes/No confirmation and redraws it. The table must be
        /// the selected node itself, and its region is looked up first, so nothing happens outside
        /// the loaded database.
        /// </summary>
        private void OnClearTable(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            if (MainTreeView.SelectedNode != null && FindViewModelFromNode(MainTreeView.SelectedNode, out region))
            {
                if (MessageBox.Show("Are you sure you want to clear the selected table?", "Clear Table", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                // The tag is tested against each typed collection in turn, and anything not
                // matched earlier is treated as a String table.
                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>).Clear();
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>).Clear();
                }
                else
                {
                    (MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>).Clear();
                }

                // When the table had items, its child count now differs from the item count, so
                // the refresh removes their nodes.
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Copies the selected table as tab-delimited text from GetTabDelimitedString and, on
        /// success, shows in the help box what the clipboard now holds.
        /// </summary>
        private void OnCopyTableToClipboard(object sender, EventArgs e)
        {
            // An empty table copies nothing, as SetText would throw for its empty text.
            if (MainTreeView.SelectedNode != null && !(MainTreeView.SelectedNode.Tag is System.Collections.ICollection && (MainTreeView.SelectedNode.Tag as System.Collections.ICollection).Count == 0))
            {
                // Stays false when the tag is not one of the typed tables, such as on an item
                // node, so the help text is left as it was.
                var success = false;
                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>)
                {
                    Clipboard.SetText((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>).GetTabDelimitedString(), TextDataFormat.Text);
                    success = true;
                }

                if (success)
                {
                    // Show the copied contents in the help text
                    HelpRichTextBox.Text = string.Format("The following contents were copied to the clipboard:\n\n{0}", Clipboard.GetText(TextDataFormat.Text));
                }
            }
        }

        /// <summary>
        /// Parses the clipboard text with TryParseTableFromString and appends one item per parsed
        /// row to the selected table, reading the name, size and description at the same position
        /// for each row. If the text does not parse, or the selected node is not a table, the table
        /// is left unchanged.
        /// </summary>
        private void OnAppendTableFromClipboard(object sender, EventArgs e)
        {
            IEnumerable<string> names;
            IEnumerable<int> sizes;
            IEnumerable<string> descriptions;

            if (MainTreeView.SelectedNode != null &&
                SharedMemoryRegionExtensions.TryParseTableFromString(Clipboard.GetText(TextDataFormat.Text), out names, out sizes, out descriptions))
            {
                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>;
                    // Each new item's index is the table's Count at that moment, so it rises as
                    // rows are added: a table with 2 items and 3 pasted rows gets indexes 2, 3 and
                    // 4.
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionBooleanDataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt8DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt8DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt16DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt16DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt32DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt32DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionFloat32DataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionTimerDataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>;
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionStringDataItem(itemCollection.Count, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }

                // A single refresh runs after all rows are added. When rows were added, the child
                // count differs, so the table's nodes are rebuilt.
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Works like OnAppendTableFromClipboard, but the table is cleared first and the new items
        /// are indexed from 0 in clipboard order.
        /// </summary>
        private void OnReplaceTableFromClipboard(object sender, EventArgs e)
        {
            IEnumerable<string> names;
            IEnumerable<int> sizes;
            IEnumerable<string> descriptions;

            if (MainTreeView.SelectedNode != null &&
                SharedMemoryRegionExtensions.TryParseTableFromString(Clipboard.GetText(TextDataFormat.Text), out names, out sizes, out descriptions))
            {
                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>;
                    // Clear runs only after the clipboard text parsed, so text that does not parse
                    // leaves the existing items in place.
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        // Here the loop counter is the index, so three rows become indexes 0, 1
                        // and 2.
                        itemCollection.Add(new SharedMemoryRegionBooleanDataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt8DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt8DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt16DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt16DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionUInt32DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionInt32DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionFloat32DataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionTimerDataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }
                else if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>)
                {
                    var itemCollection = MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>;
                    itemCollection.Clear();
                    for (int i = 0; i < names.Count(); ++i)
                    {
                        itemCollection.Add(new SharedMemoryRegionStringDataItem(i, sizes.ElementAt(i), names.ElementAt(i), descriptions.ElementAt(i)));
                    }
                }

                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }


        #endregion

        #region Common events

        /// <summary>
        /// Shared by the database, region and table menus. It expands the selected node and every
        /// node below it.
        /// </summary>
        private void OnExpandNode(object sender, EventArgs e)
        {
            if (MainTreeView.SelectedNode != null)
            {
                MainTreeView.SelectedNode.ExpandAll();
            }
        }

        /// <summary>
        /// Collapse(true) folds the selected node but leaves its descendants' own expanded state as
        /// it was, so they reappear the same way when the node is expanded again.
        /// </summary>
        private void OnCollapseNode(object sender, EventArgs e)
        {
            if (MainTreeView.SelectedNode != null)
            {
                MainTreeView.SelectedNode.Collapse(true);
            }
        }

        #endregion

        #region Region Context Menu Events

        /// <summary>
        /// Searches depth-first below root for the node whose Tag is the given object by reference,
        /// and selects it. A match returns only from its own call, so the parent's loop goes on
        /// through the remaining siblings; if the same object tags two nodes, the last one visited
        /// ends up selected.
        /// </summary>
        private void SelectNodeWithTag(TreeNode root, object tag)
        {
            if (tag != null && root != null)
            {
                if (root.Tag != null && ReferenceEquals(tag, root.Tag))
                {
                    MainTreeView.SelectedNode = root;
                    return;
                }

                if (root.Nodes.Count > 0)
                {
                    foreach (var node in root.Nodes)
                    {
                        SelectNodeWithTag(node as TreeNode, tag);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected region after confirmation and rebuilds the tree. The confirmation
        /// is the last operand of the &amp;&amp; chain, so the box appears only when a region node
        /// is selected and a database is loaded.
        /// </summary>
        private void OnRemoveSharedMemoryRegion(object sender, EventArgs e)
        {
            if (MainTreeView.SelectedNode != null &&
                MainTreeView.SelectedNode.Tag is SharedMemoryRegionViewModel &&
                mDatabase != null && 
                MessageBox.Show(string.Format("Are you sure you want to delete Region{0} from {1}?", (MainTreeView.SelectedNode.Tag as SharedMemoryRegionViewModel).RegionNumber, mDatabase.Name), "Delete Region", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mDatabase.Remove(MainTreeView.SelectedNode.Tag as SharedMemoryRegionViewModel);
                // If the removed region was the marked one, RefreshTreeView's reselect finds no
                // node for it, so SelectedRegion ends up null and no event is raised.
                RefreshTreeView();
            }
        }

        /// <summary>
        /// The item menu's Delete follows the same steps as the plain Delete key for items: it
        /// removes the item from its region and redraws the region. It acts only while the tree has
        /// focus and a database is loaded.
        /// </summary>
        private void OnRemoveDataItem(object sender, EventArgs e)
        {
            var indexToSelect = -1;
            if (mDatabase != null && MainTreeView.Focused && MainTreeView.SelectedNode != null)
            {
                if (MainTreeView.SelectedNode.Tag is SharedMemoryRegionDataItem)
                {
                    SharedMemoryRegionViewModel sharedMemoryRegion;
                    if (FindViewModelFromNode(MainTreeView.SelectedNode, out sharedMemoryRegion))
                    {
                        sharedMemoryRegion.Remove(MainTreeView.SelectedNode.Tag as SharedMemoryRegionDataItem);
                        // Deleting the second of four items records index 1. Deleting the last
                        // records nothing, as it has no next node.
                        if (MainTreeView.SelectedNode.NextNode != null)
                        {
                            indexToSelect = MainTreeView.SelectedNode.Index;
                        }

                        RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);

                        if (indexToSelect >= 0 && indexToSelect < MainTreeView.SelectedNode.Nodes.Count)
                        {
                            MainTreeView.SelectedNode = MainTreeView.SelectedNode.Nodes[indexToSelect];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a Matlab accessor for the region marked through Select, found by IsSelected, not
        /// for the node under focus. With no database it returns quietly, and with no marked region
        /// it asks the user to mark one.
        /// </summary>
        private void OnExportMatlabAccessor(object sender, EventArgs e)
        {
            if (mDatabase == null)
            {
                return;
            }

            var selectedRegion = mDatabase.FirstOrDefault(x => x.IsSelected);
            if (selectedRegion == null)
            {
                MessageBox.Show("Please select the region for which you would like to create a Matlab Accessor file.", "Export Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The suggested file name is built from the region number, giving Region5.m for region
            // 5.
            var fileDialog = new SaveFileDialog
            {
                Title = "Save Shared Memory Region Matlab Accessor",
                Filter = "Shared Memory Region Matlab Accessor (*.m)|*.m|All Files (*.*)|*.*",
                AddExtension = true,
                DefaultExt = ".m",
                FileName = string.Format("Region{0}.m", selectedRegion.RegionNumber)
            };

            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Export accessor
                selectedRegion.ExportToMatDatabase(fileDialog.FileName);
                // The success box follows ExportToMatDatabase directly, so it appears only if that
                // call returns without throwing.
                MessageBox.Show(string.Format("Successfully created {0}!", Path.GetFileName(fileDialog.FileName)), "Matlab Accessor Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Swaps the selected region with the one before it in mDatabase and rebuilds the tree. The
        /// first region is left where it is.
        /// </summary>
        private void OnMoveUpSharedMemoryRegion(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            if (MainTreeView.SelectedNode != null && FindViewModelFromNode(MainTreeView.SelectedNode, out region) && mDatabase != null)
            {
                // The index is found by reference. FindViewModelFromNode has already confirmed the
                // region is in mDatabase, so the loop stops on it.
                var regionIndex = 0;
                foreach (var candidate in mDatabase)
                {
                    if (ReferenceEquals(candidate, region))
                    {
                        break;
                    }

                    ++regionIndex;
                }

                if (regionIndex > 0)
                {
                    // With A, B, C and C selected (index 2), B and C are removed, leaving A; C is
                    // inserted at 1 and B at 2, giving A, C, B.
                    var swapRegion = mDatabase.ElementAt(regionIndex - 1);
                    mDatabase.Remove(swapRegion);
                    mDatabase.Remove(region);
                    mDatabase.Insert(regionIndex - 1, region);
                    mDatabase.Insert(regionIndex, swapRegion);
                    RefreshTreeView();
                }
            }
        }

        /// <summary>
        /// Swaps the selected region with the one after it in mDatabase and rebuilds the tree. The
        /// last region, whose index equals Count minus 1, stays where it is.
        /// </summary>
        private void OnMoveDownSharedMemoryRegion(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            if (MainTreeView.SelectedNode != null && FindViewModelFromNode(MainTreeView.SelectedNode, out region) && mDatabase != null)
            {
                var regionIndex = 0;
                foreach (var candidate in mDatabase)
                {
                    if (ReferenceEquals(candidate, region))
                    {
                        break;
                    }

                    ++regionIndex;
                }

                if (regionIndex < mDatabase.Count() - 1)
                {
                    // With A, B, C and A selected (index 0), B and A are removed, leaving C; B is
                    // inserted at 0 and A at 1, giving B, A, C.
                    var swapRegion = mDatabase.ElementAt(regionIndex + 1);
                    mDatabase.Remove(swapRegion);
                    mDatabase.Remove(region);
                    mDatabase.Insert(regionIndex, swapRegion);
                    mDatabase.Insert(regionIndex + 1, region);
                    RefreshTreeView();
                }
            }
        }

        /// <summary>
        /// Moves the selected item up within its table. The item's position among its sibling nodes
        /// is used as its index in the collection, which relies on the table's nodes being in
        /// collection order, as RefreshTreeViewHierarchyFrom builds them.
        /// </summary>
        private void OnMoveUpItem(object sender, EventArgs e)
        {
            if (MainTreeView.SelectedNode != null && MainTreeView.SelectedNode.Parent != null)
            {
                if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>).MoveUp(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }

                // A move keeps the item count, so the region refresh retags the table's nodes in
                // place. From the menu the selection therefore stays on the same slot, while the
                // PageUp path in OnKeyDown follows the item by tag.
                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Mirrors OnMoveUpItem, calling MoveDown on the table at the item's sibling index.
        /// </summary>
        private void OnMoveDownItem(object sender, EventArgs e)
        {
            if (MainTreeView.SelectedNode != null && MainTreeView.SelectedNode.Parent != null)
            {
                if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionBooleanDataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt8DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt8DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt16DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt16DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionUInt32DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionInt32DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionFloat32DataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else if (MainTreeView.SelectedNode.Parent.Tag is SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>)
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionTimerDataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }
                else
                {
                    (MainTreeView.SelectedNode.Parent.Tag as SharedMemoryRegionDataItemCollection<SharedMemoryRegionStringDataItem>).MoveDown(MainTreeView.SelectedNode.Parent.Nodes.IndexOf(MainTreeView.SelectedNode));
                }

                RefreshTreeViewHierarchyFrom(MainTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Used by the Select button and the region menu entry. It marks the region that contains
        /// the selected node, clearing any earlier mark first so that only one region carries
        /// IsSelected.
        /// </summary>
        private void OnSelectRegion(object sender, EventArgs e)
        {
            SharedMemoryRegionViewModel region;
            // Any node under a region resolves to that region, not only the region node itself.
            if (MainTreeView.SelectedNode != null && FindViewModelFromNode(MainTreeView.SelectedNode, out region))
            {
                // Reset selected region
                ResetSelectedRegion();

                // Select the new region
                SelectRegion(region);
            }
        }

        /// <summary>
        /// Clears the mark: both selection properties go null, every node one level below the
        /// top-level nodes returns to black regular text, every region in mDatabase gets IsSelected
        /// false, and the export menu item is disabled.
        /// </summary>
        private void ResetSelectedRegion()
        {
            SelectedRegion = null;
            SelectedRegionDatabase = null;
            foreach (TreeNode parentNode in MainTreeView.Nodes)
            {
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    childNode.ForeColor = Color.Black;
                    childNode.NodeFont = new Font(MainTreeView.Font, FontStyle.Regular);
                    // Reassigning the text after the font change makes the tree lay the label out
                    // again for the regular font.
                    childNode.Text = childNode.Text;
                }
            }

            // Expects a loaded database, since mDatabase is enumerated here without a null test.
            foreach (var region in mDatabase)
            {
                region.IsSelected = false;
            }

            MatlabAccessorMenuItem.Enabled = false;
        }

        /// <summary>
        /// Marks one region. It looks for a node directly under a database-tagged top-level node
        /// whose Tag is the given view model by reference. On the first match it styles the node,
        /// fills SelectedRegion and SelectedRegionDatabase, sets IsSelected, enables the export and
        /// raises RegionSelected. If no node holds the view model, nothing changes.
        /// </summary>
        private void SelectRegion(SharedMemoryRegionViewModel viewModel)
        {
            foreach (TreeNode parentNode in MainTreeView.Nodes)
            {
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    if (childNode.Tag is SharedMemoryRegionViewModel &&
                        ReferenceEquals(childNode.Tag, viewModel) &&
                        parentNode.Tag is SharedMemoryRegionDatabase)
                    {
                        childNode.ForeColor = Color.DodgerBlue;
                        childNode.NodeFont = new Font(MainTreeView.Font, FontStyle.Bold);
                        // Reassigned so the label is laid out again for the bold font.
                        childNode.Text = childNode.Text;
                        // The database comes from the parent node's Tag, not from mDatabase.
                        SelectedRegionDatabase = parentNode.Tag as SharedMemoryRegionDatabase;
                        SelectedRegion = viewModel;
                        viewModel.IsSelected = true;
                        MatlabAccessorMenuItem.Enabled = true;

                        // Call region selected event
                        if (RegionSelected != null)
                        {
                            // Handlers receive the database and region just stored, so reading the
                            // properties inside a handler gives the same pair.
                            RegionSelected(this, new SharedMemoryRegionSelectedEventArgs(SelectedRegionDatabase, SelectedRegion));
                        }

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Requests OK, but OnFormClosed turns it into Cancel unless a region in mDatabase is
        /// marked.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// OnFormClosed keeps Cancel whatever is marked. OnFormClosing can still prompt about
        /// unsaved changes before the form closes.
        /// </summary>
        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion

        #region Form Closing Events


        /// <summary>
        /// Asks about unsaved changes when the database or any region differs from its file. The
        /// prompt is skipped for Task Manager and Windows shutdown closes, so those are not held
        /// up. Yes saves to the current file, No closes without saving and Cancel keeps the form
        /// open. A failed save is reported but does not stop the close.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // With nothing loaded there is nothing to save, so the close goes ahead without a
            // prompt.
            if (mDatabase == null)
            {
                return;
            }

            if (mDatabase.HasDatabaseChangedSinceLastSave || mDatabase.Any(x => x.HasRegionChangedSinceLastSave))
            {
                if ((e.CloseReason != CloseReason.TaskManagerClosing) && e.CloseReason != CloseReason.WindowsShutDown)
                {
                    switch (MessageBox.Show("The currently loaded database contains unsaved changes.  Would you like to save the changes before exiting?", "Unsaved Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            SaveToDatabase(mDatabase.DatabaseFileName, mDatabase);
                            break;

                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Settles the final DialogResult after the close. It is Cancel when no database is loaded
        /// or the result is already Cancel, as set by the Close menu item and the Cancel button;
        /// otherwise it is OK only if some region is marked. Pressing OK without ever using Select
        /// therefore yields Cancel.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            if (mDatabase == null || DialogResult == DialogResult.Cancel)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                DialogResult = mDatabase.Any(x => x.IsSelected) ? DialogResult.OK : DialogResult.Cancel;
            }
        }

        #endregion

        /// <summary>
        /// Opens the folder that holds the selected database's file through Process.Start, which
        /// hands the directory path to the shell. Only the database node triggers it, and any
        /// failure is shown in an error box.
        /// </summary>
        private void OnOpenDatabaseFileLocation(object sender, EventArgs e)
        {
            try
            {
                if (MainTreeView.SelectedNode != null && MainTreeView.SelectedNode.Tag is SharedMemoryRegionDatabase)
                {
                    Process.Start(Path.GetDirectoryName((MainTreeView.SelectedNode.Tag as SharedMemoryRegionDatabase).DatabaseFileName));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Fatal Error: {0}", ex.Message), "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
