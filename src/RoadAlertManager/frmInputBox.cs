/*
 * Modal dialog that asks for a list name and a sign size, starting from and saving the
 * Sign96Columns setting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RoadAlertManager
{
    public class frmInputBox : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.GroupBox grpSignSize;
        public RadioButton radSmall;
        public RadioButton radLarge;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpSignSize = new System.Windows.Forms.GroupBox();
            this.radSmall = new System.Windows.Forms.RadioButton();
            this.radLarge = new System.Windows.Forms.RadioButton();
            this.grpSignSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Message List Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(146, 19);
            this.txtName.MaxLength = 8;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(100, 20);
            this.txtName.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(90, 98);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpSignSize
            // 
            this.grpSignSize.Controls.Add(this.radSmall);
            this.grpSignSize.Controls.Add(this.radLarge);
            this.grpSignSize.Location = new System.Drawing.Point(15, 45);
            this.grpSignSize.Name = "grpSignSize";
            this.grpSignSize.Size = new System.Drawing.Size(231, 47);
            this.grpSignSize.TabIndex = 37;
            this.grpSignSize.TabStop = false;
            this.grpSignSize.Text = " Select Sign Length ";
            // 
            // radSmall
            // 
            this.radSmall.AutoSize = true;
            this.radSmall.Location = new System.Drawing.Point(118, 19);
            this.radSmall.Name = "radSmall";
            this.radSmall.Size = new System.Drawing.Size(106, 17);
            this.radSmall.TabIndex = 3;
            this.radSmall.TabStop = true;
            this.radSmall.Text = "RA20 (small sign)";
            this.radSmall.UseVisualStyleBackColor = true;
            // 
            // radLarge
            // 
            this.radLarge.AutoSize = true;
            this.radLarge.Location = new System.Drawing.Point(6, 19);
            this.radLarge.Name = "radLarge";
            this.radLarge.Size = new System.Drawing.Size(106, 17);
            this.radLarge.TabIndex = 2;
            this.radLarge.TabStop = true;
            this.radLarge.Text = "RA40 (large sign)";
            this.radLarge.UseVisualStyleBackColor = true;
            // 
            // frmInputBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(259, 134);
            this.ControlBox = false;
            this.Controls.Add(this.grpSignSize);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmInputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enter a name for this list";
            this.grpSignSize.ResumeLayout(false);
            this.grpSignSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public frmInputBox()
        {
            InitializeComponent();
            // The saved setting picks the default: true selects the large sign, false the small
            // one.
            if (Properties.Settings.Default.Sign96Columns == true)
            {
                radLarge.Checked = true;
            }
            else
            {
                radSmall.Checked = true;
            }
        }

        /// <summary>
        /// Accepts only ASCII letters, digits, whitespace and commas, and matches the empty string;
        /// e.g. "Route 1" passes, "Main-St" fails.
        /// </summary>
        public static bool isAlphaNumeric(string strToCheck)
        {
            System.Text.RegularExpressions.Regex objAlphaNumericPattern = new System.Text.RegularExpressions.Regex("^[a-zA-Z0-9\\s,]*$");
            return objAlphaNumericPattern.IsMatch(strToCheck);
        }        

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Blank names are rejected separately because the pattern matches an empty or
            // all-space string; MaxLength already caps input at 8 characters.
            if (txtName.Text.Trim().Length == 0 || !isAlphaNumeric(txtName.Text))
            {
                MessageBox.Show("Name must contain only letters and numbers", "Invalid Name", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Setting DialogResult closes the modal form; the chosen size is saved first so
                // the next dialog starts with it.
                Properties.Settings.Default.Sign96Columns = radLarge.Checked;
                Properties.Settings.Default.Save();
                DialogResult = DialogResult.OK;
            }            
        }
    }

}
