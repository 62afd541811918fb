using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALTANOR.DataManagement.VisualComponents
{
    partial class EditLabscopeFileDialog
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
            this.components = new Container();
            this.m_okButton = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.m_cancelButton = new TALTANOR.Common.Control.TALTANORDialogButton(this.components);
            this.m_fileNameLabel = new Label();
            this.m_fileNameTextBox = new TextBox();
            this.m_yearLabel = new Label();
            this.m_YearComboBox = new ComboBox();
            this.m_makeLabel = new Label();
            this.m_MakeComboBox = new ComboBox();
            this.m_componentLabel = new Label();
            this.m_ComponentComboBox = new ComboBox();
            this.m_conditionLabel = new Label();
            this.m_Condition_ComboBox = new ComboBox();
            this.m_buttonPanel = new TALTANOR.Common.Control.TALTANORDialogButtonPanel(this.components);
            this.m_buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_fileNameLabel
            // 
            this.m_fileNameLabel.AutoSize = true;
            this.m_fileNameLabel.Location = new Point(17, 23);
            this.m_fileNameLabel.Name = "m_fileNameLabel";
            this.m_fileNameLabel.TabIndex = 0;
            this.m_fileNameLabel.Text = "xFile Name:";
            // 
            // m_fileNameTextBox
            // 
            this.m_fileNameTextBox.Location = new Point(120, 20);
            this.m_fileNameTextBox.Name = "m_fileNameTextBox";
            this.m_fileNameTextBox.Size = new Size(220, 21);
            this.m_fileNameTextBox.TabIndex = 1;
            // 
            // m_yearLabel
            // 
            this.m_yearLabel.AutoSize = true;
            this.m_yearLabel.Location = new Point(17, 53);
            this.m_yearLabel.Name = "m_yearLabel";
            this.m_yearLabel.TabIndex = 2;
            this.m_yearLabel.Text = "xYear:";
            // 
            // m_YearComboBox
            // 
            this.m_YearComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_YearComboBox.Location = new Point(120, 50);
            this.m_YearComboBox.Name = "m_YearComboBox";
            this.m_YearComboBox.Size = new Size(220, 21);
            this.m_YearComboBox.TabIndex = 3;
            // 
            // m_makeLabel
            // 
            this.m_makeLabel.AutoSize = true;
            this.m_makeLabel.Location = new Point(17, 83);
            this.m_makeLabel.Name = "m_makeLabel";
            this.m_makeLabel.TabIndex = 4;
            this.m_makeLabel.Text = "xMake:";
            // 
            // m_MakeComboBox
            // 
            this.m_MakeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_MakeComboBox.Location = new Point(120, 80);
            this.m_MakeComboBox.Name = "m_MakeComboBox";
            this.m_MakeComboBox.Size = new Size(220, 21);
            this.m_MakeComboBox.TabIndex = 5;
            // 
            // m_componentLabel
            // 
            this.m_componentLabel.AutoSize = true;
            this.m_componentLabel.Location = new Point(17, 113);
            this.m_componentLabel.Name = "m_componentLabel";
            this.m_componentLabel.TabIndex = 6;
            this.m_componentLabel.Text = "xComponent:";
            // 
            // m_ComponentComboBox
            // 
            this.m_ComponentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_ComponentComboBox.Location = new Point(120, 110);
            this.m_ComponentComboBox.Name = "m_ComponentComboBox";
            this.m_ComponentComboBox.Size = new Size(220, 21);
            this.m_ComponentComboBox.TabIndex = 7;
            // 
            // m_conditionLabel
            // 
            this.m_conditionLabel.AutoSize = true;
            this.m_conditionLabel.Location = new Point(17, 143);
            this.m_conditionLabel.Name = "m_conditionLabel";
            this.m_conditionLabel.TabIndex = 8;
            this.m_conditionLabel.Text = "xCondition:";
            // 
            // m_Condition_ComboBox
            // 
            this.m_Condition_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_Condition_ComboBox.Location = new Point(120, 140);
            this.m_Condition_ComboBox.Name = "m_Condition_ComboBox";
            this.m_Condition_ComboBox.Size = new Size(220, 21);
            this.m_Condition_ComboBox.TabIndex = 9;
            // 
            // m_okButton
            // 
            this.m_okButton.ButtonType = TALTANOR.Common.Control.ButtonType.DialogButton;
            this.m_okButton.DialogResult = DialogResult.OK;
            this.m_okButton.Location = new Point(118, 4);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new Size(100, 28);
            this.m_okButton.TabIndex = 10;
            this.m_okButton.Text = "&Ok";
            this.m_okButton.UseVisualStyleBackColor = true;
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.ButtonType = TALTANOR.Common.Control.ButtonType.CancelButton;
            this.m_cancelButton.DialogResult = DialogResult.Cancel;
            this.m_cancelButton.Location = new Point(238, 4);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new Size(100, 28);
            this.m_cancelButton.TabIndex = 11;
            this.m_cancelButton.Text = "&Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            // 
            // m_buttonPanel
            // 
            this.m_buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            this.m_buttonPanel.Controls.Add(this.m_cancelButton);
            this.m_buttonPanel.Controls.Add(this.m_okButton);
            this.m_buttonPanel.Dock = DockStyle.Bottom;
            this.m_buttonPanel.Location = new Point(0, 172);
            this.m_buttonPanel.Name = "m_buttonPanel";
            this.m_buttonPanel.Size = new Size(360, 38);
            this.m_buttonPanel.TabIndex = 12;
            // 
            // EditLabscopeFileDialog
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new Size(360, 210);
            this.Controls.Add(this.m_buttonPanel);
            this.Controls.Add(this.m_fileNameLabel);
            this.Controls.Add(this.m_fileNameTextBox);
            this.Controls.Add(this.m_yearLabel);
            this.Controls.Add(this.m_YearComboBox);
            this.Controls.Add(this.m_makeLabel);
            this.Controls.Add(this.m_MakeComboBox);
            this.Controls.Add(this.m_componentLabel);
            this.Controls.Add(this.m_ComponentComboBox);
            this.Controls.Add(this.m_conditionLabel);
            this.Controls.Add(this.m_Condition_ComboBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditLabscopeFileDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "xEdit File";
            this.m_buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private TALTANOR.Common.Control.TALTANORDialogButton m_okButton;
        private TALTANOR.Common.Control.TALTANORDialogButton m_cancelButton;
        private Label m_fileNameLabel;
        public TextBox m_fileNameTextBox;
        private Label m_yearLabel;
        public ComboBox m_YearComboBox;
        private Label m_makeLabel;
        public ComboBox m_MakeComboBox;
        private Label m_componentLabel;
        public ComboBox m_ComponentComboBox;
        private Label m_conditionLabel;
        public ComboBox m_Condition_ComboBox;
        private TALTANOR.Common.Control.TALTANORDialogButtonPanel m_buttonPanel;
    }
}
