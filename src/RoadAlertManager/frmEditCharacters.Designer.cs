namespace RoadAlertManager
{
    partial class frmEditCharacters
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditCharacters));
            this.grpCharacterSet = new System.Windows.Forms.GroupBox();
            this.pnlMainEdit = new System.Windows.Forms.Panel();
            this.pnlGenerated = new System.Windows.Forms.Panel();
            this.toolBitmapEditor = new System.Windows.Forms.ToolStrip();
            this.btnLeft = new System.Windows.Forms.ToolStripButton();
            this.btnRight = new System.Windows.Forms.ToolStripButton();
            this.btnUp = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnInsertLeft = new System.Windows.Forms.ToolStripButton();
            this.btnInsertRight = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteLeft = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteRight = new System.Windows.Forms.ToolStripButton();
            this.lstCharacterSet = new System.Windows.Forms.ListView();
            this.imgListCharacterSet = new System.Windows.Forms.ImageList(this.components);
            this.tmrAnimate = new System.Windows.Forms.Timer(this.components);
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.btnRegenerate = new System.Windows.Forms.ToolStripButton();
            this.grpPreview = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSelectSign = new System.Windows.Forms.Label();
            this.lstMessageList = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colScrollorRoll = new System.Windows.Forms.ColumnHeader();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.imgButtonList = new System.Windows.Forms.ImageList(this.components);
            this.btnSaveExit = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.bMapSign1 = new RoadAlertManager.BMapSign();
            this.grpCharacterSet.SuspendLayout();
            this.pnlMainEdit.SuspendLayout();
            this.toolBitmapEditor.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.grpPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCharacterSet
            // 
            this.grpCharacterSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCharacterSet.Controls.Add(this.pnlMainEdit);
            this.grpCharacterSet.Controls.Add(this.lstCharacterSet);
            this.grpCharacterSet.Location = new System.Drawing.Point(12, 28);
            this.grpCharacterSet.Name = "grpCharacterSet";
            this.grpCharacterSet.Size = new System.Drawing.Size(619, 280);
            this.grpCharacterSet.TabIndex = 29;
            this.grpCharacterSet.TabStop = false;
            this.grpCharacterSet.Text = " Character Set ";
            // 
            // pnlMainEdit
            // 
            this.pnlMainEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMainEdit.Controls.Add(this.pnlGenerated);
            this.pnlMainEdit.Controls.Add(this.toolBitmapEditor);
            this.pnlMainEdit.Location = new System.Drawing.Point(293, 19);
            this.pnlMainEdit.Name = "pnlMainEdit";
            this.pnlMainEdit.Size = new System.Drawing.Size(317, 248);
            this.pnlMainEdit.TabIndex = 29;
            // 
            // pnlGenerated
            // 
            this.pnlGenerated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGenerated.AutoScroll = true;
            this.pnlGenerated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlGenerated.Location = new System.Drawing.Point(0, 25);
            this.pnlGenerated.Name = "pnlGenerated";
            this.pnlGenerated.Size = new System.Drawing.Size(317, 223);
            this.pnlGenerated.TabIndex = 22;
            // 
            // toolBitmapEditor
            // 
            this.toolBitmapEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolBitmapEditor.Dock = System.Windows.Forms.DockStyle.None;
            this.toolBitmapEditor.Enabled = false;
            this.toolBitmapEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLeft,
            this.btnRight,
            this.btnUp,
            this.btnDown,
            this.btnInsertLeft,
            this.btnInsertRight,
            this.btnDeleteLeft,
            this.btnDeleteRight});
            this.toolBitmapEditor.Location = new System.Drawing.Point(0, 0);
            this.toolBitmapEditor.Name = "toolBitmapEditor";
            this.toolBitmapEditor.Size = new System.Drawing.Size(196, 25);
            this.toolBitmapEditor.TabIndex = 29;
            this.toolBitmapEditor.Text = "toolStrip1";
            // 
            // btnLeft
            // 
            this.btnLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnLeft.Image")));
            this.btnLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(23, 22);
            this.btnLeft.ToolTipText = "Shift Image Left";
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // btnRight
            // 
            this.btnRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRight.Image")));
            this.btnRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(23, 22);
            this.btnRight.ToolTipText = "Shift Image Right";
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnUp
            // 
            this.btnUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(23, 22);
            this.btnUp.ToolTipText = "Shift Image Up";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(23, 22);
            this.btnDown.ToolTipText = "Shift Image Down";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnInsertLeft
            // 
            this.btnInsertLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertLeft.Image")));
            this.btnInsertLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertLeft.Name = "btnInsertLeft";
            this.btnInsertLeft.Size = new System.Drawing.Size(23, 22);
            this.btnInsertLeft.ToolTipText = "Insert Column Left";
            this.btnInsertLeft.Click += new System.EventHandler(this.btnInsertLeft_Click);
            // 
            // btnInsertRight
            // 
            this.btnInsertRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInsertRight.Image = ((System.Drawing.Image)(resources.GetObject("btnInsertRight.Image")));
            this.btnInsertRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInsertRight.Name = "btnInsertRight";
            this.btnInsertRight.Size = new System.Drawing.Size(23, 22);
            this.btnInsertRight.Text = "toolStripButton1";
            this.btnInsertRight.ToolTipText = "Insert Column Right";
            this.btnInsertRight.Click += new System.EventHandler(this.btnInsertRight_Click);
            // 
            // btnDeleteLeft
            // 
            this.btnDeleteLeft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteLeft.Image")));
            this.btnDeleteLeft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteLeft.Name = "btnDeleteLeft";
            this.btnDeleteLeft.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteLeft.ToolTipText = "Delete Column Left";
            this.btnDeleteLeft.Click += new System.EventHandler(this.btnDeleteLeft_Click);
            // 
            // btnDeleteRight
            // 
            this.btnDeleteRight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteRight.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRight.Image")));
            this.btnDeleteRight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteRight.Name = "btnDeleteRight";
            this.btnDeleteRight.Size = new System.Drawing.Size(23, 22);
            this.btnDeleteRight.ToolTipText = "Delete Column Right";
            this.btnDeleteRight.Click += new System.EventHandler(this.btnDeleteRight_Click);
            // 
            // lstCharacterSet
            // 
            this.lstCharacterSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCharacterSet.Location = new System.Drawing.Point(15, 19);
            this.lstCharacterSet.Name = "lstCharacterSet";
            this.lstCharacterSet.Size = new System.Drawing.Size(270, 250);
            this.lstCharacterSet.SmallImageList = this.imgListCharacterSet;
            this.lstCharacterSet.TabIndex = 28;
            this.lstCharacterSet.UseCompatibleStateImageBehavior = false;
            this.lstCharacterSet.View = System.Windows.Forms.View.SmallIcon;
            this.lstCharacterSet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstCharacterSet_MouseClick);
            // 
            // imgListCharacterSet
            // 
            this.imgListCharacterSet.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListCharacterSet.ImageSize = new System.Drawing.Size(16, 16);
            this.imgListCharacterSet.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tmrAnimate
            // 
            this.tmrAnimate.Tick += new System.EventHandler(this.tmrAnimate_Tick);
            // 
            // toolMain
            // 
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRegenerate});
            this.toolMain.Location = new System.Drawing.Point(0, 0);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(643, 25);
            this.toolMain.TabIndex = 37;
            this.toolMain.Text = "toolStrip1";
            // 
            // btnRegenerate
            // 
            this.btnRegenerate.Image = ((System.Drawing.Image)(resources.GetObject("btnRegenerate.Image")));
            this.btnRegenerate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRegenerate.Name = "btnRegenerate";
            this.btnRegenerate.Size = new System.Drawing.Size(109, 22);
            this.btnRegenerate.Text = "Re-Generate All";
            this.btnRegenerate.Click += new System.EventHandler(this.btnRegenerate_Click);
            // 
            // grpPreview
            // 
            this.grpPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPreview.Controls.Add(this.label1);
            this.grpPreview.Controls.Add(this.lblSelectSign);
            this.grpPreview.Controls.Add(this.lstMessageList);
            this.grpPreview.Controls.Add(this.bMapSign1);
            this.grpPreview.Location = new System.Drawing.Point(12, 314);
            this.grpPreview.Name = "grpPreview";
            this.grpPreview.Size = new System.Drawing.Size(619, 215);
            this.grpPreview.TabIndex = 39;
            this.grpPreview.TabStop = false;
            this.grpPreview.Text = " Sign Preview ";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 132);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "Sample Output";
            // 
            // lblSelectSign
            // 
            this.lblSelectSign.AutoSize = true;
            this.lblSelectSign.Location = new System.Drawing.Point(21, 19);
            this.lblSelectSign.Name = "lblSelectSign";
            this.lblSelectSign.Size = new System.Drawing.Size(114, 13);
            this.lblSelectSign.TabIndex = 41;
            this.lblSelectSign.Text = "Select Sign to Preview";
            // 
            // lstMessageList
            // 
            this.lstMessageList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstMessageList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNum,
            this.colScrollorRoll,
            this.colLine});
            this.lstMessageList.FullRowSelect = true;
            this.lstMessageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstMessageList.Location = new System.Drawing.Point(15, 35);
            this.lstMessageList.Name = "lstMessageList";
            this.lstMessageList.Size = new System.Drawing.Size(595, 91);
            this.lstMessageList.TabIndex = 40;
            this.lstMessageList.UseCompatibleStateImageBehavior = false;
            this.lstMessageList.View = System.Windows.Forms.View.Details;
            this.lstMessageList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lstMessageList_MouseClick);
            // 
            // colNum
            // 
            this.colNum.Text = "";
            this.colNum.Width = 25;
            // 
            // colScrollorRoll
            // 
            this.colScrollorRoll.Text = "RorS";
            this.colScrollorRoll.Width = 100;
            // 
            // colLine
            // 
            this.colLine.Text = "Line 1";
            this.colLine.Width = 460;
            // 
            // imgButtonList
            // 
            this.imgButtonList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtonList.ImageStream")));
            this.imgButtonList.TransparentColor = System.Drawing.Color.Magenta;
            this.imgButtonList.Images.SetKeyName(0, "AddButton_24.bmp");
            this.imgButtonList.Images.SetKeyName(1, "Clearwindowcontent_6304_24.bmp");
            this.imgButtonList.Images.SetKeyName(2, "NavigationPath_6036_24.bmp");
            this.imgButtonList.Images.SetKeyName(3, "Cancel(build)_194_24.bmp");
            this.imgButtonList.Images.SetKeyName(4, "Save_6530_24.bmp");
            this.imgButtonList.Images.SetKeyName(5, "left_arrow.bmp");
            // 
            // btnSaveExit
            // 
            this.btnSaveExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveExit.ImageIndex = 4;
            this.btnSaveExit.ImageList = this.imgButtonList;
            this.btnSaveExit.Location = new System.Drawing.Point(416, 538);
            this.btnSaveExit.Name = "btnSaveExit";
            this.btnSaveExit.Size = new System.Drawing.Size(127, 23);
            this.btnSaveExit.TabIndex = 40;
            this.btnSaveExit.Text = "Save and Exit";
            this.btnSaveExit.UseVisualStyleBackColor = true;
            this.btnSaveExit.Click += new System.EventHandler(this.btnSaveList_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageIndex = 3;
            this.button1.ImageList = this.imgButtonList;
            this.button1.Location = new System.Drawing.Point(549, 538);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 23);
            this.button1.TabIndex = 41;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.ImageIndex = 5;
            this.btnBack.ImageList = this.imgButtonList;
            this.btnBack.Location = new System.Drawing.Point(328, 538);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(82, 23);
            this.btnBack.TabIndex = 42;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // bMapSign1
            // 
            this.bMapSign1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bMapSign1.BackColor = System.Drawing.Color.White;
            this.bMapSign1.ColumnCount = 96;
            this.bMapSign1.Image = null;
            this.bMapSign1.Location = new System.Drawing.Point(15, 148);
            this.bMapSign1.Name = "bMapSign1";
            this.bMapSign1.RowCount = 11;
            this.bMapSign1.Size = new System.Drawing.Size(480, 55);
            this.bMapSign1.StartColumn = 0;
            this.bMapSign1.TabIndex = 39;
            this.bMapSign1.Text = "bMapSign1";
            // 
            // frmEditCharacters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 573);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSaveExit);
            this.Controls.Add(this.grpPreview);
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.grpCharacterSet);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(16, 611);
            this.Name = "frmEditCharacters";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Character Set";
            this.Load += new System.EventHandler(this.frmEditCharacters_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditCharacters_FormClosing);
            this.grpCharacterSet.ResumeLayout(false);
            this.pnlMainEdit.ResumeLayout(false);
            this.pnlMainEdit.PerformLayout();
            this.toolBitmapEditor.ResumeLayout(false);
            this.toolBitmapEditor.PerformLayout();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.grpPreview.ResumeLayout(false);
            this.grpPreview.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpCharacterSet;
        private System.Windows.Forms.Panel pnlMainEdit;
        private System.Windows.Forms.Panel pnlGenerated;
        private System.Windows.Forms.ToolStrip toolBitmapEditor;
        private System.Windows.Forms.ToolStripButton btnLeft;
        private System.Windows.Forms.ToolStripButton btnRight;
        private System.Windows.Forms.ToolStripButton btnUp;
        private System.Windows.Forms.ToolStripButton btnDown;
        private System.Windows.Forms.ToolStripButton btnInsertLeft;
        private System.Windows.Forms.ToolStripButton btnInsertRight;
        private System.Windows.Forms.ToolStripButton btnDeleteLeft;
        private System.Windows.Forms.ToolStripButton btnDeleteRight;
        private System.Windows.Forms.ListView lstCharacterSet;
        private System.Windows.Forms.Timer tmrAnimate;
        private System.Windows.Forms.ImageList imgListCharacterSet;
        private System.Windows.Forms.ToolStrip toolMain;
        private System.Windows.Forms.ToolStripButton btnRegenerate;
        private System.Windows.Forms.GroupBox grpPreview;
        private System.Windows.Forms.Label lblSelectSign;
        private System.Windows.Forms.ListView lstMessageList;
        private System.Windows.Forms.ColumnHeader colNum;
        private System.Windows.Forms.ColumnHeader colScrollorRoll;
        private System.Windows.Forms.ColumnHeader colLine;
        private BMapSign bMapSign1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imgButtonList;
        private System.Windows.Forms.Button btnSaveExit;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnBack;
    }
}
