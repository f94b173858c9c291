namespace SharedMemoryRegionEditor
{
    partial class SharedMemoryRegionEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainTopMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MatlabAccessorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.MainTreeView = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.PrimaryCancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.SelectButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ItemTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ItemDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ArraySizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ItemNameTextBox = new System.Windows.Forms.TextBox();
            this.RegionTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.RegionNumberNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.RegionDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.HelpRichTextBox = new System.Windows.Forms.RichTextBox();
            this.DatabaseContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addRegionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TableContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appendFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RegionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.expandToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.regionSelectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveUpItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainTopMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ItemTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArraySizeNumericUpDown)).BeginInit();
            this.RegionTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegionNumberNumericUpDown)).BeginInit();
            this.DatabaseContextMenu.SuspendLayout();
            this.TableContextMenu.SuspendLayout();
            this.RegionContextMenu.SuspendLayout();
            this.ItemContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainTopMenuStrip
            // 
            this.MainTopMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.exportToolStripMenuItem});
            this.MainTopMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.MainTopMenuStrip.Name = "MainTopMenuStrip";
            this.MainTopMenuStrip.Size = new System.Drawing.Size(784, 24);
            this.MainTopMenuStrip.TabIndex = 0;
            this.MainTopMenuStrip.Text = "menuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.OpenToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+N";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.newToolStripMenuItem.Text = "New...";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.OnCreateNewDatabase);
            // 
            // OpenToolStripMenuItem
            // 
            this.OpenToolStripMenuItem.Name = "OpenToolStripMenuItem";
            this.OpenToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+O";
            this.OpenToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.OpenToolStripMenuItem.Text = "Open...";
            this.OpenToolStripMenuItem.Click += new System.EventHandler(this.OnOpenSharedMemoryRegionDatabase);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+S";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.SaveToolStripMenuItem.Text = "Save";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.OnSave);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.OnSaveAs);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeyDisplayString = "";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.exitToolStripMenuItem.Text = "Close";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.OnClose);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MatlabAccessorMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // MatlabAccessorMenuItem
            // 
            this.MatlabAccessorMenuItem.Enabled = false;
            this.MatlabAccessorMenuItem.Name = "MatlabAccessorMenuItem";
            this.MatlabAccessorMenuItem.ShortcutKeyDisplayString = "Ctrl+E";
            this.MatlabAccessorMenuItem.Size = new System.Drawing.Size(240, 22);
            this.MatlabAccessorMenuItem.Text = "Matlab Accessor (*.m)...";
            this.MatlabAccessorMenuItem.Click += new System.EventHandler(this.OnExportMatlabAccessor);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(784, 538);
            this.splitContainer1.SplitterDistance = 296;
            this.splitContainer1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.MainTreeView, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(296, 538);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // MainTreeView
            // 
            this.MainTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTreeView.HideSelection = false;
            this.MainTreeView.Location = new System.Drawing.Point(3, 3);
            this.MainTreeView.Name = "MainTreeView";
            this.MainTreeView.Size = new System.Drawing.Size(290, 492);
            this.MainTreeView.TabIndex = 0;
            this.MainTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeViewAfterSelect);
            this.MainTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMainTreeViewMouseUp);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.Controls.Add(this.PrimaryCancelButton, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.OKButton, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.SelectButton, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 501);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(290, 34);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // PrimaryCancelButton
            // 
            this.PrimaryCancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PrimaryCancelButton.Location = new System.Drawing.Point(106, 5);
            this.PrimaryCancelButton.Name = "PrimaryCancelButton";
            this.PrimaryCancelButton.Size = new System.Drawing.Size(75, 23);
            this.PrimaryCancelButton.TabIndex = 1;
            this.PrimaryCancelButton.Text = "Cancel";
            this.PrimaryCancelButton.UseVisualStyleBackColor = true;
            this.PrimaryCancelButton.Click += new System.EventHandler(this.OnCancel);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OKButton.Location = new System.Drawing.Point(10, 5);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 0;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OnOK);
            // 
            // SelectButton
            // 
            this.SelectButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectButton.Enabled = false;
            this.SelectButton.Location = new System.Drawing.Point(203, 5);
            this.SelectButton.Name = "SelectButton";
            this.SelectButton.Size = new System.Drawing.Size(75, 23);
            this.SelectButton.TabIndex = 7;
            this.SelectButton.Text = "Select";
            this.SelectButton.UseVisualStyleBackColor = true;
            this.SelectButton.Click += new System.EventHandler(this.OnSelectRegion);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.ItemTableLayoutPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.RegionTableLayoutPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.HelpRichTextBox, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 161F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 538);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ItemTableLayoutPanel
            // 
            this.ItemTableLayoutPanel.ColumnCount = 2;
            this.ItemTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.ItemTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.ItemTableLayoutPanel.Controls.Add(this.ItemDescriptionTextBox, 1, 3);
            this.ItemTableLayoutPanel.Controls.Add(this.label8, 0, 3);
            this.ItemTableLayoutPanel.Controls.Add(this.ArraySizeNumericUpDown, 1, 2);
            this.ItemTableLayoutPanel.Controls.Add(this.label7, 0, 2);
            this.ItemTableLayoutPanel.Controls.Add(this.label6, 0, 1);
            this.ItemTableLayoutPanel.Controls.Add(this.label5, 0, 0);
            this.ItemTableLayoutPanel.Controls.Add(this.ItemNameTextBox, 1, 1);
            this.ItemTableLayoutPanel.Location = new System.Drawing.Point(3, 133);
            this.ItemTableLayoutPanel.Name = "ItemTableLayoutPanel";
            this.ItemTableLayoutPanel.RowCount = 4;
            this.ItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00062F));
            this.ItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.ItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.00063F));
            this.ItemTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.99813F));
            this.ItemTableLayoutPanel.Size = new System.Drawing.Size(478, 155);
            this.ItemTableLayoutPanel.TabIndex = 2;
            // 
            // ItemDescriptionTextBox
            // 
            this.ItemDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemDescriptionTextBox.Enabled = false;
            this.ItemDescriptionTextBox.Location = new System.Drawing.Point(170, 124);
            this.ItemDescriptionTextBox.Name = "ItemDescriptionTextBox";
            this.ItemDescriptionTextBox.Size = new System.Drawing.Size(305, 20);
            this.ItemDescriptionTextBox.TabIndex = 7;
            this.ItemDescriptionTextBox.TextChanged += new System.EventHandler(this.OnItemDescriptionTextChanged);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(85, 126);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 17);
            this.label8.TabIndex = 6;
            this.label8.Text = "Description";
            // 
            // ArraySizeNumericUpDown
            // 
            this.ArraySizeNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ArraySizeNumericUpDown.Enabled = false;
            this.ArraySizeNumericUpDown.Location = new System.Drawing.Point(170, 85);
            this.ArraySizeNumericUpDown.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.ArraySizeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ArraySizeNumericUpDown.Name = "ArraySizeNumericUpDown";
            this.ArraySizeNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.ArraySizeNumericUpDown.TabIndex = 5;
            this.ArraySizeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ArraySizeNumericUpDown.ValueChanged += new System.EventHandler(this.OnItemArraySizeChanged);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(91, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "Array Size";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(119, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "Name";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.ItemTableLayoutPanel.SetColumnSpan(this.label5, 2);
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(472, 24);
            this.label5.TabIndex = 0;
            this.label5.Text = "Data Item";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ItemNameTextBox
            // 
            this.ItemNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemNameTextBox.Enabled = false;
            this.ItemNameTextBox.Location = new System.Drawing.Point(170, 47);
            this.ItemNameTextBox.Name = "ItemNameTextBox";
            this.ItemNameTextBox.Size = new System.Drawing.Size(305, 20);
            this.ItemNameTextBox.TabIndex = 3;
            this.ItemNameTextBox.TextChanged += new System.EventHandler(this.OnItemNameTextChanged);
            // 
            // RegionTableLayoutPanel
            // 
            this.RegionTableLayoutPanel.ColumnCount = 3;
            this.RegionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.RegionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.RegionTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.RegionTableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.RegionTableLayoutPanel.Controls.Add(this.label2, 0, 1);
            this.RegionTableLayoutPanel.Controls.Add(this.RegionNumberNumericUpDown, 1, 1);
            this.RegionTableLayoutPanel.Controls.Add(this.label4, 0, 2);
            this.RegionTableLayoutPanel.Controls.Add(this.RegionDescriptionTextBox, 1, 2);
            this.RegionTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.RegionTableLayoutPanel.Name = "RegionTableLayoutPanel";
            this.RegionTableLayoutPanel.RowCount = 3;
            this.RegionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.RegionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.RegionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.RegionTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.RegionTableLayoutPanel.Size = new System.Drawing.Size(478, 124);
            this.RegionTableLayoutPanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.RegionTableLayoutPanel.SetColumnSpan(this.label1, 3);
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(472, 41);
            this.label1.TabIndex = 0;
            this.label1.Text = "Shared Memory Region";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(42, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Region # [0 - 127]";
            // 
            // RegionNumberNumericUpDown
            // 
            this.RegionNumberNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.RegionNumberNumericUpDown.Enabled = false;
            this.RegionNumberNumericUpDown.Location = new System.Drawing.Point(170, 51);
            this.RegionNumberNumericUpDown.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.RegionNumberNumericUpDown.Name = "RegionNumberNumericUpDown";
            this.RegionNumberNumericUpDown.Size = new System.Drawing.Size(120, 20);
            this.RegionNumberNumericUpDown.TabIndex = 4;
            this.RegionNumberNumericUpDown.ValueChanged += new System.EventHandler(this.OnRegionNumberChanged);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(85, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "Description";
            // 
            // RegionDescriptionTextBox
            // 
            this.RegionDescriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.RegionTableLayoutPanel.SetColumnSpan(this.RegionDescriptionTextBox, 2);
            this.RegionDescriptionTextBox.Enabled = false;
            this.RegionDescriptionTextBox.Location = new System.Drawing.Point(170, 93);
            this.RegionDescriptionTextBox.Name = "RegionDescriptionTextBox";
            this.RegionDescriptionTextBox.Size = new System.Drawing.Size(305, 20);
            this.RegionDescriptionTextBox.TabIndex = 6;
            this.RegionDescriptionTextBox.TextChanged += new System.EventHandler(this.OnRegionDescriptionChanged);
            // 
            // HelpRichTextBox
            // 
            this.HelpRichTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.HelpRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.HelpRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HelpRichTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpRichTextBox.ForeColor = System.Drawing.SystemColors.InfoText;
            this.HelpRichTextBox.Location = new System.Drawing.Point(3, 301);
            this.HelpRichTextBox.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this.HelpRichTextBox.Name = "HelpRichTextBox";
            this.HelpRichTextBox.ReadOnly = true;
            this.HelpRichTextBox.Size = new System.Drawing.Size(478, 234);
            this.HelpRichTextBox.TabIndex = 3;
            this.HelpRichTextBox.Text = "";
            this.HelpRichTextBox.ZoomFactor = 1.1F;
            // 
            // DatabaseContextMenu
            // 
            this.DatabaseContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addRegionToolStripMenuItem,
            this.expandToolStripMenuItem,
            this.collapseToolStripMenuItem,
            this.openFileLocationToolStripMenuItem});
            this.DatabaseContextMenu.Name = "DatabaseContextMenu";
            this.DatabaseContextMenu.Size = new System.Drawing.Size(183, 114);
            // 
            // addRegionToolStripMenuItem
            // 
            this.addRegionToolStripMenuItem.Name = "addRegionToolStripMenuItem";
            this.addRegionToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.addRegionToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.addRegionToolStripMenuItem.Text = "Add Region";
            this.addRegionToolStripMenuItem.Click += new System.EventHandler(this.OnAddRegion);
            // 
            // expandToolStripMenuItem
            // 
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.expandToolStripMenuItem.Text = "Expand";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.OnExpandNode);
            // 
            // collapseToolStripMenuItem
            // 
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            this.collapseToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.collapseToolStripMenuItem.Text = "Collapse";
            this.collapseToolStripMenuItem.Click += new System.EventHandler(this.OnCollapseNode);
            // 
            // TableContextMenu
            // 
            this.TableContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandToolStripMenuItem1,
            this.collapseToolStripMenuItem1,
            this.addItemToolStripMenuItem,
            this.clearTableToolStripMenuItem,
            this.copyToClipboardToolStripMenuItem,
            this.appendFromClipboardToolStripMenuItem,
            this.replaceFromClipboardToolStripMenuItem});
            this.TableContextMenu.Name = "TableContextMenu";
            this.TableContextMenu.Size = new System.Drawing.Size(276, 158);
            // 
            // expandToolStripMenuItem1
            // 
            this.expandToolStripMenuItem1.Name = "expandToolStripMenuItem1";
            this.expandToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.expandToolStripMenuItem1.Text = "Expand";
            this.expandToolStripMenuItem1.Click += new System.EventHandler(this.OnExpandNode);
            // 
            // collapseToolStripMenuItem1
            // 
            this.collapseToolStripMenuItem1.Name = "collapseToolStripMenuItem1";
            this.collapseToolStripMenuItem1.Size = new System.Drawing.Size(275, 22);
            this.collapseToolStripMenuItem1.Text = "Collapse";
            this.collapseToolStripMenuItem1.Click += new System.EventHandler(this.OnCollapseNode);
            // 
            // addItemToolStripMenuItem
            // 
            this.addItemToolStripMenuItem.Name = "addItemToolStripMenuItem";
            this.addItemToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+A";
            this.addItemToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.addItemToolStripMenuItem.Text = "Add Item";
            this.addItemToolStripMenuItem.Click += new System.EventHandler(this.OnAddTableItem);
            // 
            // clearTableToolStripMenuItem
            // 
            this.clearTableToolStripMenuItem.Name = "clearTableToolStripMenuItem";
            this.clearTableToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.clearTableToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.clearTableToolStripMenuItem.Text = "Clear Table";
            this.clearTableToolStripMenuItem.Click += new System.EventHandler(this.OnClearTable);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+C";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy To Clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.OnCopyTableToClipboard);
            // 
            // appendFromClipboardToolStripMenuItem
            // 
            this.appendFromClipboardToolStripMenuItem.Name = "appendFromClipboardToolStripMenuItem";
            this.appendFromClipboardToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+Shift+V";
            this.appendFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.appendFromClipboardToolStripMenuItem.Text = "Append From Clipboard";
            this.appendFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.OnAppendTableFromClipboard);
            // 
            // replaceFromClipboardToolStripMenuItem
            // 
            this.replaceFromClipboardToolStripMenuItem.Name = "replaceFromClipboardToolStripMenuItem";
            this.replaceFromClipboardToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+V";
            this.replaceFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(275, 22);
            this.replaceFromClipboardToolStripMenuItem.Text = "Replace From Clipboard";
            this.replaceFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.OnReplaceTableFromClipboard);
            // 
            // RegionContextMenu
            // 
            this.RegionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.expandToolStripMenuItem2,
            this.collapseToolStripMenuItem2,
            this.regionSelectToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem});
            this.RegionContextMenu.Name = "RegionContextMenu";
            this.RegionContextMenu.Size = new System.Drawing.Size(230, 136);
            // 
            // expandToolStripMenuItem2
            // 
            this.expandToolStripMenuItem2.Name = "expandToolStripMenuItem2";
            this.expandToolStripMenuItem2.Size = new System.Drawing.Size(229, 22);
            this.expandToolStripMenuItem2.Text = "Expand";
            this.expandToolStripMenuItem2.Click += new System.EventHandler(this.OnExpandNode);
            // 
            // collapseToolStripMenuItem2
            // 
            this.collapseToolStripMenuItem2.Name = "collapseToolStripMenuItem2";
            this.collapseToolStripMenuItem2.Size = new System.Drawing.Size(229, 22);
            this.collapseToolStripMenuItem2.Text = "Collapse";
            this.collapseToolStripMenuItem2.Click += new System.EventHandler(this.OnCollapseNode);
            // 
            // regionSelectToolStripMenuItem
            // 
            this.regionSelectToolStripMenuItem.Name = "regionSelectToolStripMenuItem";
            this.regionSelectToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.regionSelectToolStripMenuItem.Text = "Select";
            this.regionSelectToolStripMenuItem.Click += new System.EventHandler(this.OnSelectRegion);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveSharedMemoryRegion);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+PageUp";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.moveUpToolStripMenuItem.Text = "Move Up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.OnMoveUpSharedMemoryRegion);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+PageDown";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.moveDownToolStripMenuItem.Text = "Move Down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.OnMoveDownSharedMemoryRegion);
            // 
            // ItemContextMenu
            // 
            this.ItemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveUpItemToolStripMenuItem,
            this.moveDownItemToolStripMenuItem,
            this.deleteItemToolStripMenuItem});
            this.ItemContextMenu.Name = "ItemContextMenu";
            this.ItemContextMenu.Size = new System.Drawing.Size(230, 70);
            // 
            // moveUpItemToolStripMenuItem
            // 
            this.moveUpItemToolStripMenuItem.Name = "moveUpItemToolStripMenuItem";
            this.moveUpItemToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+PageUp";
            this.moveUpItemToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.moveUpItemToolStripMenuItem.Text = "Move Up";
            this.moveUpItemToolStripMenuItem.Click += new System.EventHandler(this.OnMoveUpItem);
            // 
            // moveDownItemToolStripMenuItem
            // 
            this.moveDownItemToolStripMenuItem.Name = "moveDownItemToolStripMenuItem";
            this.moveDownItemToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+PageDown";
            this.moveDownItemToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.moveDownItemToolStripMenuItem.Text = "Move Down";
            this.moveDownItemToolStripMenuItem.Click += new System.EventHandler(this.OnMoveDownItem);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.ShortcutKeyDisplayString = "Del";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.deleteItemToolStripMenuItem.Text = "Delete";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveDataItem);
            // 
            // openFileLocationToolStripMenuItem
            // 
            this.openFileLocationToolStripMenuItem.Name = "openFileLocationToolStripMenuItem";
            this.openFileLocationToolStripMenuItem.Size = new System.Drawing.Size(182, 22);
            this.openFileLocationToolStripMenuItem.Text = "Open File Location...";
            this.openFileLocationToolStripMenuItem.Click += new System.EventHandler(this.OnOpenDatabaseFileLocation);
            // 
            // SharedMemoryRegionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.MainTopMenuStrip);
            this.KeyPreview = true;
            this.Name = "SharedMemoryRegionEditor";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ASB Shared Memory Region Database Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.MainTopMenuStrip.ResumeLayout(false);
            this.MainTopMenuStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ItemTableLayoutPanel.ResumeLayout(false);
            this.ItemTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArraySizeNumericUpDown)).EndInit();
            this.RegionTableLayoutPanel.ResumeLayout(false);
            this.RegionTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RegionNumberNumericUpDown)).EndInit();
            this.DatabaseContextMenu.ResumeLayout(false);
            this.TableContextMenu.ResumeLayout(false);
            this.RegionContextMenu.ResumeLayout(false);
            this.ItemContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MainTopMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OpenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView MainTreeView;
        private System.Windows.Forms.ContextMenuStrip DatabaseContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addRegionToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel ItemTableLayoutPanel;
        private System.Windows.Forms.TextBox ItemDescriptionTextBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown ArraySizeNumericUpDown;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ItemNameTextBox;
        private System.Windows.Forms.TableLayoutPanel RegionTableLayoutPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown RegionNumberNumericUpDown;
        private System.Windows.Forms.TextBox RegionDescriptionTextBox;
        private System.Windows.Forms.ContextMenuStrip TableContextMenu;
        private System.Windows.Forms.ToolStripMenuItem addItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem appendFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip RegionContextMenu;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MatlabAccessorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip ItemContextMenu;
        private System.Windows.Forms.ToolStripMenuItem moveUpItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownItemToolStripMenuItem;
        private System.Windows.Forms.RichTextBox HelpRichTextBox;
        private System.Windows.Forms.Button SelectButton;
        private System.Windows.Forms.ToolStripMenuItem regionSelectToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button PrimaryCancelButton;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileLocationToolStripMenuItem;
    }
}
