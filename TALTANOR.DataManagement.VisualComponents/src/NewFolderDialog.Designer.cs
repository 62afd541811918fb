using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class NewFolderDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFolderDialog));
            this.button1 = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.button2 = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.m_newFolderName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.taltanorDialogButtonPanel1 = new TALTANOR.Common.Control.TALTANORDialogButtonPanel(this.components);
            this.taltanorDialogButtonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.ButtonType = TALTANOR.Common.Control.ButtonType.DialogButton;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.ImageIndex = 4;
            this.button1.Location = new System.Drawing.Point(78, 4);
            this.button1.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 28);
            this.button1.TabIndex = 0;
            this.button1.Text = "&Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.ButtonType = TALTANOR.Common.Control.ButtonType.CancelButton;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button2.ImageIndex = 2;
            this.button2.Location = new System.Drawing.Point(198, 4);
            this.button2.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 28);
            this.button2.TabIndex = 1;
            this.button2.Text = "&Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // m_newFolderName
            // 
            this.m_newFolderName.Location = new System.Drawing.Point(153, 26);
            this.m_newFolderName.Name = "m_newFolderName";
            this.m_newFolderName.Size = new System.Drawing.Size(209, 20);
            this.m_newFolderName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(17, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "xNew Folder Name:";
            // 
            // taltanorDialogButtonPanel1
            // 
            this.taltanorDialogButtonPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.taltanorDialogButtonPanel1.Controls.Add(this.button2);
            this.taltanorDialogButtonPanel1.Controls.Add(this.button1);
            this.taltanorDialogButtonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.taltanorDialogButtonPanel1.Location = new System.Drawing.Point(0, 65);
            this.taltanorDialogButtonPanel1.Name = "taltanorButtonPanel1";
            this.taltanorDialogButtonPanel1.Size = new System.Drawing.Size(378, 38);
            this.taltanorDialogButtonPanel1.TabIndex = 4;
            // 
            // NewFolderDialog
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(378, 103);
            this.Controls.Add(this.taltanorDialogButtonPanel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_newFolderName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewFolderDialog";
            this.Text = "xEnter New Folder Name:";
            this.Load += new System.EventHandler(this.NewFolderDialog_Load);
            this.taltanorDialogButtonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TALTANOR.Common.Control.TALTANORDialogButton button1;
        private TALTANOR.Common.Control.TALTANORDialogButton button2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox m_newFolderName;
        private TALTANOR.Common.Control.TALTANORDialogButtonPanel taltanorDialogButtonPanel1;
    }

}
