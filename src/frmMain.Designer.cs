namespace connectionTest {
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;


public partial class frmMain : System.Windows.Forms.Form {
    
    /// <summary>
    /// Holds the connection string used by both test and execute. At load, the designer default is
    /// replaced by the last string that connected.
    /// </summary>
    private System.Windows.Forms.TextBox txtConnectionString;
    private System.Windows.Forms.Button TestButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.DataGridView dg;
    private System.Windows.Forms.Label lblStatus;
    /// <summary>
    /// A RichTextBox because keyword colouring needs per-range SelectionColor.
    /// </summary>
    private System.Windows.Forms.RichTextBox txtEditor;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
    private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem commandToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem executeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
    /// <summary>
    /// It checks on click and starts unchecked, so keyword colouring stays off until the user turns
    /// it on.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem colorizedEditorToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    /// <summary>
    /// Its FileName doubles as the save path used by Save, starting as database.txt.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem3;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolOpen;
    private System.Windows.Forms.ToolStripButton toolSave;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolExecute;
    private System.Windows.Forms.ToolStripMenuItem sampleConnectionStringsToolStripMenuItem;
    
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// components holds only what was built with it, imageList1 and contextMenuStrip2; child
    /// controls are disposed by base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if ((disposing == true)) {
            if ((components != null)) {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Every event handler is wired here, so a handler that is not hooked up in this method never
    /// runs. The colour toggle has no Click handler; only its Checked state is read.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        this.txtConnectionString = new TextBox();
        this.groupBox1 = new GroupBox();
        this.label2 = new Label();
        this.TestButton = new Button();
        this.imageList1 = new ImageList(this.components);
        this.dg = new DataGridView();
        this.lblStatus = new Label();
        this.txtEditor = new RichTextBox();
        this.contextMenuStrip2 = new ContextMenuStrip(this.components);
        this.copyToolStripMenuItem = new ToolStripMenuItem();
        this.cutToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem1 = new ToolStripSeparator();
        this.pasteToolStripMenuItem = new ToolStripMenuItem();
        this.splitContainer1 = new SplitContainer();
        this.menuStrip1 = new MenuStrip();
        this.fileToolStripMenuItem = new ToolStripMenuItem();
        this.openToolStripMenuItem = new ToolStripMenuItem();
        this.saveToolStripMenuItem3 = new ToolStripMenuItem();
        this.saveAsToolStripMenuItem = new ToolStripMenuItem();
        this.toolStripMenuItem2 = new ToolStripSeparator();
        this.exitToolStripMenuItem = new ToolStripMenuItem();
        this.commandToolStripMenuItem = new ToolStripMenuItem();
        this.executeToolStripMenuItem = new ToolStripMenuItem();
        this.viewToolStripMenuItem = new ToolStripMenuItem();
        this.colorizedEditorToolStripMenuItem = new ToolStripMenuItem();
        this.sampleConnectionStringsToolStripMenuItem = new ToolStripMenuItem();
        this.helpToolStripMenuItem1 = new ToolStripMenuItem();
        this.helpToolStripMenuItem2 = new ToolStripMenuItem();
        this.toolStripMenuItem3 = new ToolStripSeparator();
        this.aboutToolStripMenuItem = new ToolStripMenuItem();
        this.openFileDialog1 = new OpenFileDialog();
        this.saveFileDialog1 = new SaveFileDialog();
        this.toolStrip1 = new ToolStrip();
        this.toolOpen = new ToolStripButton();
        this.toolSave = new ToolStripButton();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolExecute = new ToolStripButton();
        this.groupBox1.SuspendLayout();
        ((ISupportInitialize)(this.dg)).BeginInit();
        this.contextMenuStrip2.SuspendLayout();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.menuStrip1.SuspendLayout();
        this.toolStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // txtConnectionString
        // 
        this.txtConnectionString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.txtConnectionString.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.txtConnectionString.Location = new Point(105, 15);
        this.txtConnectionString.Name = "txtConnectionString";
        this.txtConnectionString.Size = new Size(484, 21);
        this.txtConnectionString.TabIndex = 1;
        this.txtConnectionString.Text = "Data Source=  .  ;Initial Catalog=  master ; user=  sa";
        // 
        // groupBox1
        // 
        this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.txtConnectionString);
        this.groupBox1.Controls.Add(this.TestButton);
        this.groupBox1.Location = new Point(12, 52);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(725, 42);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new Point(6, 19);
        this.label2.Name = "label2";
        this.label2.Size = new Size(93, 13);
        this.label2.TabIndex = 6;
        this.label2.Text = "ConnectionStrings";
        // 
        // TestButton
        // 
        this.TestButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.TestButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.TestButton.ImageKey = "testIcon.ico";
        this.TestButton.ImageList = this.imageList1;
        this.TestButton.Location = new Point(595, 12);
        this.TestButton.Name = "TestButton";
        this.TestButton.Size = new Size(124, 26);
        this.TestButton.TabIndex = 2;
        this.TestButton.Text = "Test Connection";
        this.TestButton.UseVisualStyleBackColor = true;
        this.TestButton.Click += new EventHandler(this.TestButton_Click);
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "testIcon.ico");
        this.imageList1.Images.SetKeyName(1, "openIcon.ico");
        this.imageList1.Images.SetKeyName(2, "playIcon.ico");
        this.imageList1.Images.SetKeyName(3, "saveIcon.ico");
        // 
        // dg
        // 
        this.dg.AllowUserToAddRows = false;
        this.dg.AllowUserToDeleteRows = false;
        this.dg.BackgroundColor = SystemColors.Window;
        headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        headerStyle.BackColor = SystemColors.Control;
        headerStyle.Font = new Font("Courier New", 10F);
        headerStyle.ForeColor = SystemColors.WindowText;
        headerStyle.SelectionBackColor = SystemColors.Highlight;
        headerStyle.SelectionForeColor = SystemColors.HighlightText;
        headerStyle.WrapMode = DataGridViewTriState.True;
        this.dg.ColumnHeadersDefaultCellStyle = headerStyle;
        this.dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font("Courier New", 10F);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Highlight;
        cellStyle.SelectionForeColor = SystemColors.HighlightText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.dg.DefaultCellStyle = cellStyle;
        this.dg.Dock = DockStyle.Fill;
        this.dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        this.dg.GridColor = SystemColors.Control;
        this.dg.Location = new Point(0, 0);
        this.dg.Name = "dg";
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.Font = new Font("Courier New", 10F);
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        this.dg.RowHeadersDefaultCellStyle = rowHeaderStyle;
        this.dg.Size = new Size(725, 230);
        this.dg.TabIndex = 0;
        // 
        // lblStatus
        // 
        this.lblStatus.Dock = DockStyle.Bottom;
        this.lblStatus.Location = new Point(0, 447);
        this.lblStatus.Name = "lblStatus";
        this.lblStatus.Size = new Size(749, 28);
        this.lblStatus.TabIndex = 7;
        this.lblStatus.Text = "Ready";
        // 
        // txtEditor
        // 
        this.txtEditor.AcceptsTab = true;
        this.txtEditor.ContextMenuStrip = this.contextMenuStrip2;
        this.txtEditor.DetectUrls = false;
        this.txtEditor.Dock = DockStyle.Fill;
        this.txtEditor.Font = new Font("Courier New", 9.75F);
        this.txtEditor.Location = new Point(0, 0);
        this.txtEditor.Name = "txtEditor";
        this.txtEditor.Size = new Size(725, 105);
        this.txtEditor.TabIndex = 0;
        this.txtEditor.Text = "";
        this.txtEditor.SelectionChanged += new EventHandler(this.txtEditor_SelectionChanged);
        this.txtEditor.TextChanged += new EventHandler(this.txtEditor_TextChanged);
        // 
        // contextMenuStrip2
        // 
        this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.toolStripMenuItem1,
            this.pasteToolStripMenuItem});
        this.contextMenuStrip2.Name = "contextMenuStrip2";
        this.contextMenuStrip2.RenderMode = ToolStripRenderMode.System;
        this.contextMenuStrip2.Size = new Size(102, 76);
        this.contextMenuStrip2.Opening += new CancelEventHandler(this.contextMenuStrip2_Opening);
        // 
        // copyToolStripMenuItem
        // 
        this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
        this.copyToolStripMenuItem.Size = new Size(101, 22);
        this.copyToolStripMenuItem.Text = "Copy";
        this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
        // 
        // cutToolStripMenuItem
        // 
        this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
        this.cutToolStripMenuItem.Size = new Size(101, 22);
        this.cutToolStripMenuItem.Text = "Cut";
        this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
        // 
        // toolStripMenuItem1
        // 
        this.toolStripMenuItem1.Name = "toolStripMenuItem1";
        this.toolStripMenuItem1.Size = new Size(98, 6);
        // 
        // pasteToolStripMenuItem
        // 
        this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
        this.pasteToolStripMenuItem.Size = new Size(101, 22);
        this.pasteToolStripMenuItem.Text = "Paste";
        this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
        // 
        // splitContainer1
        // 
        this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.splitContainer1.Location = new Point(12, 105);
        this.splitContainer1.Name = "splitContainer1";
        this.splitContainer1.Orientation = Orientation.Horizontal;
        this.splitContainer1.Panel1.Controls.Add(this.txtEditor);
        this.splitContainer1.Panel2.Controls.Add(this.dg);
        this.splitContainer1.Size = new Size(725, 339);
        this.splitContainer1.SplitterDistance = 105;
        this.splitContainer1.TabIndex = 9;
        // 
        // menuStrip1
        // 
        this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.commandToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem1});
        this.menuStrip1.Location = new Point(0, 0);
        this.menuStrip1.Name = "menuStrip1";
        this.menuStrip1.RenderMode = ToolStripRenderMode.System;
        this.menuStrip1.Size = new Size(749, 24);
        this.menuStrip1.TabIndex = 10;
        this.menuStrip1.Text = "menuStrip1";
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem3,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new Size(35, 20);
        this.fileToolStripMenuItem.Text = "&File";
        // 
        // openToolStripMenuItem
        // 
        this.openToolStripMenuItem.Image = connectionTest.Properties.Resources.openIcon;
        this.openToolStripMenuItem.Name = "openToolStripMenuItem";
        this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
        this.openToolStripMenuItem.Size = new Size(193, 22);
        this.openToolStripMenuItem.Text = "&Open ...";
        this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
        // 
        // saveToolStripMenuItem3
        // 
        this.saveToolStripMenuItem3.Image = connectionTest.Properties.Resources.saveIcon;
        this.saveToolStripMenuItem3.Name = "saveToolStripMenuItem3";
        this.saveToolStripMenuItem3.ShortcutKeys = Keys.Control | Keys.S;
        this.saveToolStripMenuItem3.Size = new Size(193, 22);
        this.saveToolStripMenuItem3.Text = "Save";
        this.saveToolStripMenuItem3.Click += new EventHandler(this.saveToolStripMenuItem3_Click);
        // 
        // saveAsToolStripMenuItem
        // 
        this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
        this.saveAsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.S;
        this.saveAsToolStripMenuItem.Size = new Size(193, 22);
        this.saveAsToolStripMenuItem.Text = "&Save As...";
        this.saveAsToolStripMenuItem.Click += new EventHandler(this.saveAsToolStripMenuItem_Click);
        // 
        // toolStripMenuItem2
        // 
        this.toolStripMenuItem2.Name = "toolStripMenuItem2";
        this.toolStripMenuItem2.Size = new Size(190, 6);
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Size = new Size(193, 22);
        this.exitToolStripMenuItem.Text = "E&xit";
        this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // commandToolStripMenuItem
        // 
        this.commandToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.executeToolStripMenuItem});
        this.commandToolStripMenuItem.Name = "commandToolStripMenuItem";
        this.commandToolStripMenuItem.Size = new Size(38, 20);
        this.commandToolStripMenuItem.Text = "&Run";
        // 
        // executeToolStripMenuItem
        // 
        this.executeToolStripMenuItem.Image = connectionTest.Properties.Resources.playIcon;
        this.executeToolStripMenuItem.Name = "executeToolStripMenuItem";
        this.executeToolStripMenuItem.ShortcutKeys = Keys.F5;
        this.executeToolStripMenuItem.Size = new Size(132, 22);
        this.executeToolStripMenuItem.Text = "&Execute";
        this.executeToolStripMenuItem.Click += new EventHandler(this.executeToolStripMenuItem_Click);
        // 
        // viewToolStripMenuItem
        // 
        this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.colorizedEditorToolStripMenuItem,
            this.sampleConnectionStringsToolStripMenuItem});
        this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
        this.viewToolStripMenuItem.Size = new Size(41, 20);
        this.viewToolStripMenuItem.Text = "&View";
        // 
        // colorizedEditorToolStripMenuItem
        // 
        this.colorizedEditorToolStripMenuItem.CheckOnClick = true;
        this.colorizedEditorToolStripMenuItem.Name = "colorizedEditorToolStripMenuItem";
        this.colorizedEditorToolStripMenuItem.Size = new Size(201, 22);
        this.colorizedEditorToolStripMenuItem.Text = "&Colored Editor";
        // 
        // sampleConnectionStringsToolStripMenuItem
        // 
        this.sampleConnectionStringsToolStripMenuItem.Name = "sampleConnectionStringsToolStripMenuItem";
        this.sampleConnectionStringsToolStripMenuItem.Size = new Size(201, 22);
        this.sampleConnectionStringsToolStripMenuItem.Text = "&Sample Connection Strings";
        this.sampleConnectionStringsToolStripMenuItem.Click += new EventHandler(this.sampleConnectionStringsToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem1
        // 
        this.helpToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
            this.helpToolStripMenuItem2,
            this.toolStripMenuItem3,
            this.aboutToolStripMenuItem});
        this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
        this.helpToolStripMenuItem1.Size = new Size(40, 20);
        this.helpToolStripMenuItem1.Text = "&Help";
        // 
        // helpToolStripMenuItem2
        // 
        this.helpToolStripMenuItem2.Image = connectionTest.Properties.Resources.helpIcon;
        this.helpToolStripMenuItem2.Name = "helpToolStripMenuItem2";
        this.helpToolStripMenuItem2.ShortcutKeys = Keys.F1;
        this.helpToolStripMenuItem2.Size = new Size(114, 22);
        this.helpToolStripMenuItem2.Text = "&Help";
        this.helpToolStripMenuItem2.Click += new EventHandler(this.helpToolStripMenuItem_Click);
        // 
        // toolStripMenuItem3
        // 
        this.toolStripMenuItem3.Name = "toolStripMenuItem3";
        this.toolStripMenuItem3.Size = new Size(111, 6);
        // 
        // aboutToolStripMenuItem
        // 
        this.aboutToolStripMenuItem.Image = connectionTest.Properties.Resources.aboutIcon;
        this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
        this.aboutToolStripMenuItem.Size = new Size(114, 22);
        this.aboutToolStripMenuItem.Text = "&About";
        this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.Filter = "All Files|*.*";
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.FileName = "database.txt";
        this.saveFileDialog1.Filter = "All Files|*.*";
        // 
        // toolStrip1
        // 
        this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip1.ImageScalingSize = new Size(22, 22);
        this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolOpen,
            this.toolSave,
            this.toolStripSeparator1,
            this.toolExecute});
        this.toolStrip1.Location = new Point(0, 24);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.RenderMode = ToolStripRenderMode.System;
        this.toolStrip1.Size = new Size(749, 29);
        this.toolStrip1.TabIndex = 11;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolOpen
        // 
        this.toolOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolOpen.Image = connectionTest.Properties.Resources.openIcon;
        this.toolOpen.ImageTransparentColor = Color.Magenta;
        this.toolOpen.Margin = new Padding(10, 1, 0, 2);
        this.toolOpen.Name = "toolOpen";
        this.toolOpen.Size = new Size(26, 26);
        this.toolOpen.Text = "Open (Ctrl+O)";
        this.toolOpen.Click += new EventHandler(this.toolOpen_Click);
        // 
        // toolSave
        // 
        this.toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolSave.Image = connectionTest.Properties.Resources.saveIcon;
        this.toolSave.ImageTransparentColor = Color.Magenta;
        this.toolSave.Margin = new Padding(10, 1, 10, 2);
        this.toolSave.Name = "toolSave";
        this.toolSave.Size = new Size(26, 26);
        this.toolSave.Text = "Save (Ctrl+S)";
        this.toolSave.Click += new EventHandler(this.toolSave_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 29);
        // 
        // toolExecute
        // 
        this.toolExecute.Image = connectionTest.Properties.Resources.playIcon;
        this.toolExecute.ImageTransparentColor = Color.Magenta;
        this.toolExecute.Margin = new Padding(20, 1, 10, 2);
        this.toolExecute.Name = "toolExecute";
        this.toolExecute.Size = new Size(95, 26);
        this.toolExecute.Text = "Execute (F5)";
        this.toolExecute.Click += new EventHandler(this.toolExecute_Click);
        // 
        // frmMain
        // 
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new Size(749, 475);
        this.Controls.Add(this.toolStrip1);
        this.Controls.Add(this.menuStrip1);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.lblStatus);
        this.Controls.Add(this.groupBox1);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MainMenuStrip = this.menuStrip1;
        this.Name = "frmMain";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Database Viewer";
        this.WindowState = FormWindowState.Maximized;
        this.Load += new EventHandler(this.frmMain_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((ISupportInitialize)(this.dg)).EndInit();
        this.contextMenuStrip2.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.ResumeLayout(false);
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
}
