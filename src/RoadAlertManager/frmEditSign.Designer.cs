namespace RoadAlertManager
{
    partial class frmEditSign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditSign));
            this.fontDlgInputFont = new System.Windows.Forms.FontDialog();
            this.grpMessageInput = new System.Windows.Forms.GroupBox();
            this.chkRtoL = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.imgButtonList = new System.Windows.Forms.ImageList(this.components);
            this.btnAddUpdate = new System.Windows.Forms.Button();
            this.radRolling = new System.Windows.Forms.RadioButton();
            this.radScrolling = new System.Windows.Forms.RadioButton();
            this.txtInputText3 = new System.Windows.Forms.TextBox();
            this.txtInputText2 = new System.Windows.Forms.TextBox();
            this.txtInputText = new System.Windows.Forms.TextBox();
            this.grpMesgList = new System.Windows.Forms.GroupBox();
            this.pnlMessageList = new System.Windows.Forms.Panel();
            this.lstMessageList = new System.Windows.Forms.ListView();
            this.colNum = new System.Windows.Forms.ColumnHeader();
            this.colScrollorRoll = new System.Windows.Forms.ColumnHeader();
            this.colLine = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnEditMessage = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteMessage = new System.Windows.Forms.ToolStripButton();
            this.button1 = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLeftAlign = new System.Windows.Forms.Button();
            this.btnRightAlign = new System.Windows.Forms.Button();
            this.btnCenterAlign = new System.Windows.Forms.Button();
            this.grpMessageInput.SuspendLayout();
            this.grpMesgList.SuspendLayout();
            this.pnlMessageList.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMessageInput
            // 
            this.grpMessageInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMessageInput.Controls.Add(this.btnCenterAlign);
            this.grpMessageInput.Controls.Add(this.btnRightAlign);
            this.grpMessageInput.Controls.Add(this.btnLeftAlign);
            this.grpMessageInput.Controls.Add(this.chkRtoL);
            this.grpMessageInput.Controls.Add(this.btnClear);
            this.grpMessageInput.Controls.Add(this.btnAddUpdate);
            this.grpMessageInput.Controls.Add(this.radRolling);
            this.grpMessageInput.Controls.Add(this.radScrolling);
            this.grpMessageInput.Controls.Add(this.txtInputText3);
            this.grpMessageInput.Controls.Add(this.txtInputText2);
            this.grpMessageInput.Controls.Add(this.txtInputText);
            this.grpMessageInput.Location = new System.Drawing.Point(7, 12);
            this.grpMessageInput.Name = "grpMessageInput";
            this.grpMessageInput.Size = new System.Drawing.Size(615, 154);
            this.grpMessageInput.TabIndex = 37;
            this.grpMessageInput.TabStop = false;
            this.grpMessageInput.Text = " Message Input (New) ";
            // 
            // chkRtoL
            // 
            this.chkRtoL.AutoSize = true;
            this.chkRtoL.Location = new System.Drawing.Point(98, 131);
            this.chkRtoL.Name = "chkRtoL";
            this.chkRtoL.Size = new System.Drawing.Size(113, 17);
            this.chkRtoL.TabIndex = 26;
            this.chkRtoL.Text = "Scroll Right to Left";
            this.chkRtoL.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.ImageIndex = 1;
            this.btnClear.ImageList = this.imgButtonList;
            this.btnClear.Location = new System.Drawing.Point(460, 45);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(118, 23);
            this.btnClear.TabIndex = 25;
            this.btnClear.Text = "Clear (New)";
            this.btnClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // imgButtonList
            // 
            this.imgButtonList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButtonList.ImageStream")));
            this.imgButtonList.TransparentColor = System.Drawing.Color.Magenta;
            this.imgButtonList.Images.SetKeyName(0, "AddButton_24.bmp");
            this.imgButtonList.Images.SetKeyName(1, "Clearwindowcontent_6304_24.bmp");
            this.imgButtonList.Images.SetKeyName(2, "NavigationPath_6036_24.bmp");
            this.imgButtonList.Images.SetKeyName(3, "Cancel(build)_194_24.bmp");
            this.imgButtonList.Images.SetKeyName(4, "Left Align.bmp");
            this.imgButtonList.Images.SetKeyName(5, "RightAlign.bmp");
            this.imgButtonList.Images.SetKeyName(6, "Center.bmp");
            // 
            // btnAddUpdate
            // 
            this.btnAddUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddUpdate.ImageIndex = 0;
            this.btnAddUpdate.ImageList = this.imgButtonList;
            this.btnAddUpdate.Location = new System.Drawing.Point(460, 17);
            this.btnAddUpdate.Name = "btnAddUpdate";
            this.btnAddUpdate.Size = new System.Drawing.Size(118, 23);
            this.btnAddUpdate.TabIndex = 24;
            this.btnAddUpdate.Text = "Update";
            this.btnAddUpdate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddUpdate.UseVisualStyleBackColor = true;
            this.btnAddUpdate.Click += new System.EventHandler(this.btnAddUpdate_Click);
            // 
            // radRolling
            // 
            this.radRolling.AutoSize = true;
            this.radRolling.Location = new System.Drawing.Point(6, 45);
            this.radRolling.Name = "radRolling";
            this.radRolling.Size = new System.Drawing.Size(57, 17);
            this.radRolling.TabIndex = 23;
            this.radRolling.Text = "Rolling";
            this.radRolling.UseVisualStyleBackColor = true;
            this.radRolling.CheckedChanged += new System.EventHandler(this.radScrolling_CheckedChanged);
            // 
            // radScrolling
            // 
            this.radScrolling.AutoSize = true;
            this.radScrolling.Checked = true;
            this.radScrolling.Location = new System.Drawing.Point(6, 22);
            this.radScrolling.Name = "radScrolling";
            this.radScrolling.Size = new System.Drawing.Size(65, 17);
            this.radScrolling.TabIndex = 22;
            this.radScrolling.TabStop = true;
            this.radScrolling.Text = "Scrolling";
            this.radScrolling.UseVisualStyleBackColor = true;
            this.radScrolling.CheckedChanged += new System.EventHandler(this.radScrolling_CheckedChanged);
            // 
            // txtInputText3
            // 
            this.txtInputText3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputText3.Location = new System.Drawing.Point(98, 89);
            this.txtInputText3.Name = "txtInputText3";
            this.txtInputText3.Size = new System.Drawing.Size(328, 20);
            this.txtInputText3.TabIndex = 21;
            this.txtInputText3.Visible = false;
            // 
            // txtInputText2
            // 
            this.txtInputText2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputText2.Location = new System.Drawing.Point(98, 54);
            this.txtInputText2.Name = "txtInputText2";
            this.txtInputText2.Size = new System.Drawing.Size(328, 20);
            this.txtInputText2.TabIndex = 20;
            this.txtInputText2.Visible = false;
            // 
            // txtInputText
            // 
            this.txtInputText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputText.Location = new System.Drawing.Point(98, 19);
            this.txtInputText.Name = "txtInputText";
            this.txtInputText.Size = new System.Drawing.Size(328, 20);
            this.txtInputText.TabIndex = 19;
            // 
            // grpMesgList
            // 
            this.grpMesgList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMesgList.Controls.Add(this.pnlMessageList);
            this.grpMesgList.Location = new System.Drawing.Point(7, 172);
            this.grpMesgList.Name = "grpMesgList";
            this.grpMesgList.Size = new System.Drawing.Size(615, 290);
            this.grpMesgList.TabIndex = 38;
            this.grpMesgList.TabStop = false;
            this.grpMesgList.Text = " Message List ";
            // 
            // pnlMessageList
            // 
            this.pnlMessageList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMessageList.Controls.Add(this.lstMessageList);
            this.pnlMessageList.Controls.Add(this.toolStrip1);
            this.pnlMessageList.Location = new System.Drawing.Point(6, 19);
            this.pnlMessageList.Name = "pnlMessageList";
            this.pnlMessageList.Size = new System.Drawing.Size(603, 265);
            this.pnlMessageList.TabIndex = 0;
            // 
            // lstMessageList
            // 
            this.lstMessageList.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lstMessageList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNum,
            this.colScrollorRoll,
            this.colLine});
            this.lstMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessageList.FullRowSelect = true;
            this.lstMessageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstMessageList.Location = new System.Drawing.Point(0, 25);
            this.lstMessageList.Name = "lstMessageList";
            this.lstMessageList.Size = new System.Drawing.Size(603, 240);
            this.lstMessageList.TabIndex = 1;
            this.lstMessageList.UseCompatibleStateImageBehavior = false;
            this.lstMessageList.View = System.Windows.Forms.View.Details;
            this.lstMessageList.ItemActivate += new System.EventHandler(this.lstMessageList_ItemActivate);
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
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditMessage,
            this.btnDeleteMessage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(603, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnEditMessage
            // 
            this.btnEditMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMessage.Image")));
            this.btnEditMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditMessage.Name = "btnEditMessage";
            this.btnEditMessage.Size = new System.Drawing.Size(47, 22);
            this.btnEditMessage.Text = "Edit";
            this.btnEditMessage.ToolTipText = "Edit Message";
            this.btnEditMessage.Click += new System.EventHandler(this.btnEditMessage_Click);
            // 
            // btnDeleteMessage
            // 
            this.btnDeleteMessage.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteMessage.Image")));
            this.btnDeleteMessage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteMessage.Name = "btnDeleteMessage";
            this.btnDeleteMessage.Size = new System.Drawing.Size(60, 22);
            this.btnDeleteMessage.Text = "Delete";
            this.btnDeleteMessage.ToolTipText = "Delete Message";
            this.btnDeleteMessage.Click += new System.EventHandler(this.btnDeleteMessage_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageIndex = 3;
            this.button1.ImageList = this.imgButtonList;
            this.button1.Location = new System.Drawing.Point(541, 468);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(82, 23);
            this.button1.TabIndex = 40;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.ImageIndex = 2;
            this.btnNext.ImageList = this.imgButtonList;
            this.btnNext.Location = new System.Drawing.Point(452, 468);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(82, 23);
            this.btnNext.TabIndex = 39;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLeftAlign
            // 
            this.btnLeftAlign.ImageIndex = 4;
            this.btnLeftAlign.ImageList = this.imgButtonList;
            this.btnLeftAlign.Location = new System.Drawing.Point(460, 74);
            this.btnLeftAlign.Name = "btnLeftAlign";
            this.btnLeftAlign.Size = new System.Drawing.Size(34, 27);
            this.btnLeftAlign.TabIndex = 27;
            this.btnLeftAlign.UseVisualStyleBackColor = true;
            this.btnLeftAlign.Click += new System.EventHandler(this.btnLeftAlign_Click);
            // 
            // btnRightAlign
            // 
            this.btnRightAlign.ImageIndex = 5;
            this.btnRightAlign.ImageList = this.imgButtonList;
            this.btnRightAlign.Location = new System.Drawing.Point(500, 74);
            this.btnRightAlign.Name = "btnRightAlign";
            this.btnRightAlign.Size = new System.Drawing.Size(34, 27);
            this.btnRightAlign.TabIndex = 28;
            this.btnRightAlign.UseVisualStyleBackColor = true;
            this.btnRightAlign.Click += new System.EventHandler(this.btnRightAlign_Click);
            // 
            // btnCenterAlign
            // 
            this.btnCenterAlign.ImageIndex = 6;
            this.btnCenterAlign.ImageList = this.imgButtonList;
            this.btnCenterAlign.Location = new System.Drawing.Point(540, 74);
            this.btnCenterAlign.Name = "btnCenterAlign";
            this.btnCenterAlign.Size = new System.Drawing.Size(34, 27);
            this.btnCenterAlign.TabIndex = 29;
            this.btnCenterAlign.UseVisualStyleBackColor = true;
            this.btnCenterAlign.Click += new System.EventHandler(this.btnCenterAlign_Click);
            // 
            // frmEditSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 502);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.grpMesgList);
            this.Controls.Add(this.grpMessageInput);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEditSign";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Road Alert Sign Editor";
            this.Load += new System.EventHandler(this.frmEditSign_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditSign_FormClosing);
            this.grpMessageInput.ResumeLayout(false);
            this.grpMessageInput.PerformLayout();
            this.grpMesgList.ResumeLayout(false);
            this.pnlMessageList.ResumeLayout(false);
            this.pnlMessageList.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FontDialog fontDlgInputFont;
        private System.Windows.Forms.GroupBox grpMessageInput;
        private System.Windows.Forms.RadioButton radRolling;
        private System.Windows.Forms.RadioButton radScrolling;
        private System.Windows.Forms.TextBox txtInputText3;
        private System.Windows.Forms.TextBox txtInputText2;
        private System.Windows.Forms.TextBox txtInputText;
        private System.Windows.Forms.GroupBox grpMesgList;
        private System.Windows.Forms.Panel pnlMessageList;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button btnAddUpdate;
        private System.Windows.Forms.ImageList imgButtonList;
        private System.Windows.Forms.ListView lstMessageList;
        private System.Windows.Forms.ColumnHeader colNum;
        private System.Windows.Forms.ColumnHeader colLine;
        private System.Windows.Forms.ColumnHeader colScrollorRoll;
        private System.Windows.Forms.ToolStripButton btnEditMessage;
        private System.Windows.Forms.ToolStripButton btnDeleteMessage;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chkRtoL;
        private System.Windows.Forms.Button btnCenterAlign;
        private System.Windows.Forms.Button btnRightAlign;
        private System.Windows.Forms.Button btnLeftAlign;
    }
}
