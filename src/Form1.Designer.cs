namespace Vellalix
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.theMenu = new System.Windows.Forms.MenuStrip();
            this.miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.miExport = new System.Windows.Forms.ToolStripMenuItem();
            this.miSearch = new System.Windows.Forms.ToolStripTextBox();
            this.miHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.altNNewTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altLLoadTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altEExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlFSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterEditCurrentKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlDeleteClearCurrentTreeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlHomeRekeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.theTree = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.treeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miClear = new System.Windows.Forms.ToolStripMenuItem();
            this.miRenode = new System.Windows.Forms.ToolStripMenuItem();
            this.theMenu.SuspendLayout();
            this.treeMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // theMenu
            // 
            this.theMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNew,
            this.miLoad,
            this.miExport,
            this.miSearch,
            this.miHelp});
            this.theMenu.Location = new System.Drawing.Point(0, 0);
            this.theMenu.Name = "theMenu";
            this.theMenu.Size = new System.Drawing.Size(800, 27);
            this.theMenu.TabIndex = 0;
            this.theMenu.Text = "menuStrip1";
            // 
            // miNew
            // 
            this.miNew.Name = "miNew";
            this.miNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.N)));
            this.miNew.Size = new System.Drawing.Size(66, 23);
            this.miNew.Text = "New tree";
            this.miNew.Click += new System.EventHandler(this.miNew_Click);
            // 
            // miLoad
            // 
            this.miLoad.Name = "miLoad";
            this.miLoad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
            this.miLoad.Size = new System.Drawing.Size(68, 23);
            this.miLoad.Text = "Load tree";
            this.miLoad.DropDownOpening += new System.EventHandler(this.miLoad_DropDownOpening);
            // 
            // miExport
            // 
            this.miExport.Name = "miExport";
            this.miExport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E)));
            this.miExport.Size = new System.Drawing.Size(52, 23);
            this.miExport.Text = "Export";
            this.miExport.Click += new System.EventHandler(this.miExport_Click);
            // 
            // miSearch
            // 
            this.miSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.miSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.miSearch.Name = "miSearch";
            this.miSearch.Size = new System.Drawing.Size(100, 23);
            this.miSearch.TextChanged += new System.EventHandler(this.miSearch_TextChanged);
            // 
            // miHelp
            // 
            this.miHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.altNNewTreeToolStripMenuItem,
            this.altLLoadTreeToolStripMenuItem,
            this.altEExportToolStripMenuItem,
            this.ctrlFSearchToolStripMenuItem,
            this.enterEditCurrentKeyToolStripMenuItem,
            this.ctrlDeleteClearCurrentTreeToolStripMenuItem,
            this.ctrlHomeRekeyToolStripMenuItem});
            this.miHelp.Name = "miHelp";
            this.miHelp.Size = new System.Drawing.Size(44, 23);
            this.miHelp.Text = "Help";
            // 
            // altNNewTreeToolStripMenuItem
            // 
            this.altNNewTreeToolStripMenuItem.Name = "altNNewTreeToolStripMenuItem";
            this.altNNewTreeToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.altNNewTreeToolStripMenuItem.Text = "Alt+N: New tree";
            // 
            // altLLoadTreeToolStripMenuItem
            // 
            this.altLLoadTreeToolStripMenuItem.Name = "altLLoadTreeToolStripMenuItem";
            this.altLLoadTreeToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.altLLoadTreeToolStripMenuItem.Text = "Alt+L: Load tree";
            // 
            // altEExportToolStripMenuItem
            // 
            this.altEExportToolStripMenuItem.Name = "altEExportToolStripMenuItem";
            this.altEExportToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.altEExportToolStripMenuItem.Text = "Alt+E: Export";
            // 
            // ctrlFSearchToolStripMenuItem
            // 
            this.ctrlFSearchToolStripMenuItem.Name = "ctrlFSearchToolStripMenuItem";
            this.ctrlFSearchToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ctrlFSearchToolStripMenuItem.Text = "Ctrl+F: Search";
            // 
            // enterEditCurrentKeyToolStripMenuItem
            // 
            this.enterEditCurrentKeyToolStripMenuItem.Name = "enterEditCurrentKeyToolStripMenuItem";
            this.enterEditCurrentKeyToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.enterEditCurrentKeyToolStripMenuItem.Text = "Enter: Edit current key";
            // 
            // ctrlDeleteClearCurrentTreeToolStripMenuItem
            // 
            this.ctrlDeleteClearCurrentTreeToolStripMenuItem.Name = "ctrlDeleteClearCurrentTreeToolStripMenuItem";
            this.ctrlDeleteClearCurrentTreeToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ctrlDeleteClearCurrentTreeToolStripMenuItem.Text = "Ctrl+Delete: clear current tree";
            // 
            // ctrlHomeRekeyToolStripMenuItem
            // 
            this.ctrlHomeRekeyToolStripMenuItem.Name = "ctrlHomeRekeyToolStripMenuItem";
            this.ctrlHomeRekeyToolStripMenuItem.Size = new System.Drawing.Size(229, 22);
            this.ctrlHomeRekeyToolStripMenuItem.Text = "Ctrl+Home: re-key";
            // 
            // theTree
            // 
            this.theTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.theTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.theTree.HideSelection = false;
            this.theTree.HotTracking = true;
            this.theTree.Location = new System.Drawing.Point(0, 27);
            this.theTree.Name = "theTree";
            this.theTree.Size = new System.Drawing.Size(800, 423);
            this.theTree.TabIndex = 1;
            this.theTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.theTree_NodeMouseClick);
            this.theTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.theTree_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(679, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "work in progress version";
            this.label1.Visible = false;
            // 
            // treeMenuStrip
            // 
            this.treeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miEdit,
            this.miClear,
            this.miRenode});
            this.treeMenuStrip.Name = "contextMenuStrip1";
            this.treeMenuStrip.Size = new System.Drawing.Size(105, 70);
            // 
            // miEdit
            // 
            this.miEdit.Name = "miEdit";
            this.miEdit.ShowShortcutKeys = false;
            this.miEdit.Size = new System.Drawing.Size(104, 22);
            this.miEdit.Text = "Edit";
            this.miEdit.Click += new System.EventHandler(this.miEdit_Click);
            // 
            // miClear
            // 
            this.miClear.Name = "miClear";
            this.miClear.ShowShortcutKeys = false;
            this.miClear.Size = new System.Drawing.Size(104, 22);
            this.miClear.Text = "Clear";
            this.miClear.Click += new System.EventHandler(this.miClear_Click);
            // 
            // miRenode
            // 
            this.miRenode.Name = "miRenode";
            this.miRenode.ShowShortcutKeys = false;
            this.miRenode.Size = new System.Drawing.Size(104, 22);
            this.miRenode.Text = "Remap";
            this.miRenode.Click += new System.EventHandler(this.miRenode_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.theTree);
            this.Controls.Add(this.theMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.theMenu;
            this.Name = "Form1";
            this.Text = "Draretix";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.theMenu.ResumeLayout(false);
            this.theMenu.PerformLayout();
            this.treeMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip theMenu;
        private System.Windows.Forms.ToolStripMenuItem miNew;
        private System.Windows.Forms.ToolStripMenuItem miExport;
        private System.Windows.Forms.TreeView theTree;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ContextMenuStrip treeMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem miEdit;
        private System.Windows.Forms.ToolStripMenuItem miClear;
        private System.Windows.Forms.ToolStripMenuItem miRenode;
        private System.Windows.Forms.ToolStripMenuItem miLoad;
        private System.Windows.Forms.ToolStripTextBox miSearch;
        private System.Windows.Forms.ToolStripMenuItem miHelp;
        private System.Windows.Forms.ToolStripMenuItem altNNewTreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem altLLoadTreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem altEExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctrlFSearchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enterEditCurrentKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctrlDeleteClearCurrentTreeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ctrlHomeRekeyToolStripMenuItem;
    }
}
