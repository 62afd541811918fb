namespace TALTANOR.Host
{
    partial class EditShopInfoDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.shopName_label = new System.Windows.Forms.Label();
            this.address1_label = new System.Windows.Forms.Label();
            this.zipcode_label = new System.Windows.Forms.Label();
            this.phone1_label = new System.Windows.Forms.Label();
            this.messageL1 = new System.Windows.Forms.Label();
            this.messageL2 = new System.Windows.Forms.Label();
            this.messageL3 = new System.Windows.Forms.Label();
            this.messagel3_textbox = new System.Windows.Forms.TextBox();
            this.messagel2_textbox = new System.Windows.Forms.TextBox();
            this.messagel1_textbox = new System.Windows.Forms.TextBox();
            this.phone1_textbox = new System.Windows.Forms.TextBox();
            this.zippostal_textbox = new System.Windows.Forms.TextBox();
            this.address1_textbox = new System.Windows.Forms.TextBox();
            this.shopname_textbox = new System.Windows.Forms.TextBox();
            this.city_label = new System.Windows.Forms.Label();
            this.address2_label = new System.Windows.Forms.Label();
            this.phone2_label = new System.Windows.Forms.Label();
            this.phone2_textbox = new System.Windows.Forms.TextBox();
            this.stateprovincecountry_textbox = new System.Windows.Forms.TextBox();
            this.address2_textbox = new System.Windows.Forms.TextBox();
            this.city_textbox = new System.Windows.Forms.TextBox();
            this.useshopinfo_checkbox = new System.Windows.Forms.CheckBox();
            this.saveShopInfo_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.shopinfoPrintPreview_richtextbox = new System.Windows.Forms.RichTextBox();
            this.printpreview_label = new System.Windows.Forms.Label();
            this.state_label = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.toolTip2 = new System.Windows.Forms.ToolTip();
            this.label16 = new System.Windows.Forms.Label();
            this.message_label = new System.Windows.Forms.Label();
            this.usedateinfo_checkbox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // shopName_label
            // 
            this.shopName_label.Location = new System.Drawing.Point(6, 8);
            this.shopName_label.Name = "shopName_label";
            this.shopName_label.Size = new System.Drawing.Size(308, 13);
            this.shopName_label.TabIndex = 99;
            this.shopName_label.Text = "Shop Name:";
            // 
            // address1_label
            // 
            this.address1_label.Location = new System.Drawing.Point(6, 47);
            this.address1_label.Name = "address1_label";
            this.address1_label.Size = new System.Drawing.Size(308, 13);
            this.address1_label.TabIndex = 99;
            this.address1_label.Text = "Address 1:";
            // 
            // zipcode_label
            // 
            this.zipcode_label.Location = new System.Drawing.Point(344, 9);
            this.zipcode_label.Name = "zipcode_label";
            this.zipcode_label.Size = new System.Drawing.Size(162, 13);
            this.zipcode_label.TabIndex = 3;
            this.zipcode_label.Text = "Zipcode/Postal Code:";
            // 
            // phone1_label
            // 
            this.phone1_label.Location = new System.Drawing.Point(344, 48);
            this.phone1_label.Name = "phone1_label";
            this.phone1_label.Size = new System.Drawing.Size(162, 13);
            this.phone1_label.TabIndex = 4;
            this.phone1_label.Text = "Phone 1:";
            // 
            // messageL1
            // 
            this.messageL1.Location = new System.Drawing.Point(6, 243);
            this.messageL1.Name = "messageL1";
            this.messageL1.Size = new System.Drawing.Size(308, 13);
            this.messageL1.TabIndex = 5;
            this.messageL1.Text = "Line 1:";
            // 
            // messageL2
            // 
            this.messageL2.Location = new System.Drawing.Point(6, 286);
            this.messageL2.Name = "messageL2";
            this.messageL2.Size = new System.Drawing.Size(308, 13);
            this.messageL2.TabIndex = 6;
            this.messageL2.Text = "Line 2:";
            // 
            // messageL3
            // 
            this.messageL3.Location = new System.Drawing.Point(6, 328);
            this.messageL3.Name = "messageL3";
            this.messageL3.Size = new System.Drawing.Size(308, 13);
            this.messageL3.TabIndex = 7;
            this.messageL3.Text = "Line 3:";
            // 
            // messagel3_textbox
            // 
            this.messagel3_textbox.Location = new System.Drawing.Point(9, 346);
            this.messagel3_textbox.MaxLength = 50;
            this.messagel3_textbox.Name = "messagel3_textbox";
            this.messagel3_textbox.Size = new System.Drawing.Size(308, 20);
            this.messagel3_textbox.TabIndex = 10;
            this.messagel3_textbox.TextChanged += new System.EventHandler(this.messagel3_textbox_TextChanged);
            // 
            // messagel2_textbox
            // 
            this.messagel2_textbox.Location = new System.Drawing.Point(9, 303);
            this.messagel2_textbox.MaxLength = 50;
            this.messagel2_textbox.Name = "messagel2_textbox";
            this.messagel2_textbox.Size = new System.Drawing.Size(308, 20);
            this.messagel2_textbox.TabIndex = 9;
            this.messagel2_textbox.TextChanged += new System.EventHandler(this.messagel2_textbox_TextChanged);
            // 
            // messagel1_textbox
            // 
            this.messagel1_textbox.Location = new System.Drawing.Point(9, 259);
            this.messagel1_textbox.MaxLength = 50;
            this.messagel1_textbox.Name = "messagel1_textbox";
            this.messagel1_textbox.Size = new System.Drawing.Size(308, 20);
            this.messagel1_textbox.TabIndex = 8;
            this.messagel1_textbox.TextChanged += new System.EventHandler(this.messagel1_textbox_TextChanged);
            // 
            // phone1_textbox
            // 
            this.phone1_textbox.Location = new System.Drawing.Point(347, 64);
            this.phone1_textbox.MaxLength = 25;
            this.phone1_textbox.Name = "phone1_textbox";
            this.phone1_textbox.Size = new System.Drawing.Size(162, 20);
            this.phone1_textbox.TabIndex = 6;
            this.phone1_textbox.TextChanged += new System.EventHandler(this.phone1_textbox_TextChanged);
            // 
            // zippostal_textbox
            // 
            this.zippostal_textbox.Location = new System.Drawing.Point(347, 25);
            this.zippostal_textbox.MaxLength = 10;
            this.zippostal_textbox.Name = "zippostal_textbox";
            this.zippostal_textbox.Size = new System.Drawing.Size(69, 20);
            this.zippostal_textbox.TabIndex = 5;
            this.zippostal_textbox.TextChanged += new System.EventHandler(this.zippostal_textbox_TextChanged);
            // 
            // address1_textbox
            // 
            this.address1_textbox.Location = new System.Drawing.Point(9, 63);
            this.address1_textbox.MaxLength = 50;
            this.address1_textbox.Name = "address1_textbox";
            this.address1_textbox.Size = new System.Drawing.Size(308, 20);
            this.address1_textbox.TabIndex = 1;
            this.address1_textbox.TextChanged += new System.EventHandler(this.address1_textbox_TextChanged);
            // 
            // shopname_textbox
            // 
            this.shopname_textbox.Location = new System.Drawing.Point(9, 24);
            this.shopname_textbox.MaxLength = 50;
            this.shopname_textbox.Name = "shopname_textbox";
            this.shopname_textbox.Size = new System.Drawing.Size(308, 20);
            this.shopname_textbox.TabIndex = 0;
            this.shopname_textbox.TextChanged += new System.EventHandler(this.shopname_textbox_TextChanged);
            // 
            // city_label
            // 
            this.city_label.Location = new System.Drawing.Point(6, 125);
            this.city_label.Name = "city_label";
            this.city_label.Size = new System.Drawing.Size(218, 13);
            this.city_label.TabIndex = 15;
            this.city_label.Text = "City:";
            // 
            // address2_label
            // 
            this.address2_label.Location = new System.Drawing.Point(6, 86);
            this.address2_label.Name = "address2_label";
            this.address2_label.Size = new System.Drawing.Size(308, 13);
            this.address2_label.TabIndex = 16;
            this.address2_label.Text = "Address 2:";
            // 
            // phone2_label
            // 
            this.phone2_label.Location = new System.Drawing.Point(346, 87);
            this.phone2_label.Name = "phone2_label";
            this.phone2_label.Size = new System.Drawing.Size(162, 13);
            this.phone2_label.TabIndex = 18;
            this.phone2_label.Text = "Phone 2:";
            // 
            // phone2_textbox
            // 
            this.phone2_textbox.Location = new System.Drawing.Point(347, 103);
            this.phone2_textbox.MaxLength = 25;
            this.phone2_textbox.Name = "phone2_textbox";
            this.phone2_textbox.Size = new System.Drawing.Size(162, 20);
            this.phone2_textbox.TabIndex = 7;
            this.phone2_textbox.TextChanged += new System.EventHandler(this.phone2_textbox_TextChanged);
            // 
            // stateprovincecountry_textbox
            // 
            this.stateprovincecountry_textbox.Location = new System.Drawing.Point(9, 181);
            this.stateprovincecountry_textbox.MaxLength = 50;
            this.stateprovincecountry_textbox.Name = "stateprovincecountry_textbox";
            this.stateprovincecountry_textbox.Size = new System.Drawing.Size(308, 20);
            this.stateprovincecountry_textbox.TabIndex = 4;
            this.stateprovincecountry_textbox.TextChanged += new System.EventHandler(this.stateprovincecountry_textbox_TextChanged);
            // 
            // address2_textbox
            // 
            this.address2_textbox.Location = new System.Drawing.Point(9, 102);
            this.address2_textbox.MaxLength = 50;
            this.address2_textbox.Name = "address2_textbox";
            this.address2_textbox.Size = new System.Drawing.Size(308, 20);
            this.address2_textbox.TabIndex = 2;
            this.address2_textbox.TextChanged += new System.EventHandler(this.address2_textbox_TextChanged);
            // 
            // city_textbox
            // 
            this.city_textbox.Location = new System.Drawing.Point(9, 140);
            this.city_textbox.MaxLength = 35;
            this.city_textbox.Name = "city_textbox";
            this.city_textbox.Size = new System.Drawing.Size(218, 20);
            this.city_textbox.TabIndex = 3;
            this.city_textbox.TextChanged += new System.EventHandler(this.city_textbox_TextChanged);
            // 
            // useshopinfo_checkbox
            // 
            this.useshopinfo_checkbox.Location = new System.Drawing.Point(347, 225);
            this.useshopinfo_checkbox.Name = "useshopinfo_checkbox";
            this.useshopinfo_checkbox.Size = new System.Drawing.Size(220, 32);
            this.useshopinfo_checkbox.TabIndex = 11;
            this.useshopinfo_checkbox.Text = "Use Shop Info in Printout Header";
            this.toolTip1.SetToolTip(this.useshopinfo_checkbox, "Check to have the header printed on printed pages.");
            this.useshopinfo_checkbox.UseVisualStyleBackColor = true;
            this.useshopinfo_checkbox.CheckedChanged += new System.EventHandler(this.useshopinfo_checkbox_CheckedChanged);
            // 
            // saveShopInfo_button
            // 
            this.saveShopInfo_button.Enabled = false;
            this.saveShopInfo_button.Location = new System.Drawing.Point(347, 308);
            this.saveShopInfo_button.Name = "saveShopInfo_button";
            this.saveShopInfo_button.Size = new System.Drawing.Size(108, 23);
            this.saveShopInfo_button.TabIndex = 12;
            this.saveShopInfo_button.Text = "Save";
            this.saveShopInfo_button.UseVisualStyleBackColor = true;
            this.saveShopInfo_button.Click += new System.EventHandler(this.saveShopInfo_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(347, 338);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(108, 23);
            this.cancel_button.TabIndex = 13;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // shopinfoPrintPreview_richtextbox
            // 
            this.shopinfoPrintPreview_richtextbox.DetectUrls = false;
            this.shopinfoPrintPreview_richtextbox.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shopinfoPrintPreview_richtextbox.Location = new System.Drawing.Point(9, 401);
            this.shopinfoPrintPreview_richtextbox.Name = "shopinfoPrintPreview_richtextbox";
            this.shopinfoPrintPreview_richtextbox.ReadOnly = true;
            this.shopinfoPrintPreview_richtextbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.shopinfoPrintPreview_richtextbox.Size = new System.Drawing.Size(558, 157);
            this.shopinfoPrintPreview_richtextbox.TabIndex = 26;
            this.shopinfoPrintPreview_richtextbox.Text = "";
            // 
            // printpreview_label
            // 
            this.printpreview_label.Location = new System.Drawing.Point(6, 385);
            this.printpreview_label.Name = "printpreview_label";
            this.printpreview_label.Size = new System.Drawing.Size(308, 13);
            this.printpreview_label.TabIndex = 27;
            this.printpreview_label.Text = "Print Header Preview";
            // 
            // state_label
            // 
            this.state_label.Location = new System.Drawing.Point(6, 164);
            this.state_label.Name = "state_label";
            this.state_label.Size = new System.Drawing.Size(308, 13);
            this.state_label.TabIndex = 28;
            this.state_label.Text = "State/Province County:";
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(-1, 374);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(655, 2);
            this.label15.TabIndex = 100;
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(-1, 212);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(655, 2);
            this.label16.TabIndex = 101;
            // 
            // message_label
            // 
            this.message_label.Location = new System.Drawing.Point(6, 221);
            this.message_label.Name = "message_label";
            this.message_label.Size = new System.Drawing.Size(308, 13);
            this.message_label.TabIndex = 102;
            this.message_label.Text = "Messages";
            // 
            // usedateinfo_checkbox
            // 
            this.usedateinfo_checkbox.Location = new System.Drawing.Point(347, 265);
            this.usedateinfo_checkbox.Name = "usedateinfo_checkbox";
            this.usedateinfo_checkbox.Size = new System.Drawing.Size(220, 32);
            this.usedateinfo_checkbox.TabIndex = 103;
            this.usedateinfo_checkbox.Text = "Use timestamp in Vehicle System Report";
            this.toolTip2.SetToolTip(this.usedateinfo_checkbox, "Check to have the timestamp shown in the Vehicle System Report.");
            this.usedateinfo_checkbox.UseVisualStyleBackColor = true;
            this.usedateinfo_checkbox.CheckedChanged += new System.EventHandler(this.usedateinfo_checkbox_CheckedChanged);
            // 
            // EditShopInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(575, 568);
            this.Controls.Add(this.usedateinfo_checkbox);
            this.Controls.Add(this.message_label);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.state_label);
            this.Controls.Add(this.printpreview_label);
            this.Controls.Add(this.shopinfoPrintPreview_richtextbox);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(this.saveShopInfo_button);
            this.Controls.Add(this.useshopinfo_checkbox);
            this.Controls.Add(this.city_textbox);
            this.Controls.Add(this.address2_textbox);
            this.Controls.Add(this.stateprovincecountry_textbox);
            this.Controls.Add(this.phone2_textbox);
            this.Controls.Add(this.phone2_label);
            this.Controls.Add(this.address2_label);
            this.Controls.Add(this.city_label);
            this.Controls.Add(this.shopname_textbox);
            this.Controls.Add(this.address1_textbox);
            this.Controls.Add(this.zippostal_textbox);
            this.Controls.Add(this.phone1_textbox);
            this.Controls.Add(this.messagel1_textbox);
            this.Controls.Add(this.messagel2_textbox);
            this.Controls.Add(this.messagel3_textbox);
            this.Controls.Add(this.messageL3);
            this.Controls.Add(this.messageL2);
            this.Controls.Add(this.messageL1);
            this.Controls.Add(this.phone1_label);
            this.Controls.Add(this.zipcode_label);
            this.Controls.Add(this.address1_label);
            this.Controls.Add(this.shopName_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditShopInfoDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Edit Shop Info";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label shopName_label;
        private System.Windows.Forms.Label address1_label;
        private System.Windows.Forms.Label zipcode_label;
        private System.Windows.Forms.Label phone1_label;
        private System.Windows.Forms.Label messageL1;
        private System.Windows.Forms.Label messageL2;
        private System.Windows.Forms.Label messageL3;
        private System.Windows.Forms.TextBox messagel3_textbox;
        private System.Windows.Forms.TextBox messagel2_textbox;
        private System.Windows.Forms.TextBox messagel1_textbox;
        private System.Windows.Forms.TextBox phone1_textbox;
        private System.Windows.Forms.TextBox zippostal_textbox;
        private System.Windows.Forms.TextBox address1_textbox;
        private System.Windows.Forms.TextBox shopname_textbox;
        private System.Windows.Forms.Label city_label;
        private System.Windows.Forms.Label address2_label;
        private System.Windows.Forms.Label phone2_label;
        private System.Windows.Forms.TextBox phone2_textbox;
        private System.Windows.Forms.TextBox stateprovincecountry_textbox;
        private System.Windows.Forms.TextBox address2_textbox;
        private System.Windows.Forms.TextBox city_textbox;
        private System.Windows.Forms.CheckBox useshopinfo_checkbox;
        private System.Windows.Forms.Button saveShopInfo_button;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.RichTextBox shopinfoPrintPreview_richtextbox;
        private System.Windows.Forms.Label printpreview_label;
        private System.Windows.Forms.Label state_label;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label message_label;
        private System.Windows.Forms.CheckBox usedateinfo_checkbox;
    }
}
