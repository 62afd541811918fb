namespace TALTANOR.Update.VisualComponents
{
    partial class UpdateManager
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject17 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject18 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject19 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject20 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject21 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject22 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject23 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject24 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions7 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject25 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject26 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject27 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject28 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions8 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject29 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject30 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject31 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject32 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions9 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject33 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject34 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject35 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject36 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions10 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject37 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject38 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject39 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject40 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions11 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject41 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject42 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject43 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject44 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions12 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject45 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject46 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject47 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject48 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions13 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject49 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject50 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject51 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject52 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateManager));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.pbDownloadProgress = new System.Windows.Forms.ProgressBar();
            this.pnlStart = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUpdateType = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNotFound = new System.Windows.Forms.Panel();
            this.lblSubStatusMsg_NoUpdate = new System.Windows.Forms.Label();
            this.lblUpdateType2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlFinished = new System.Windows.Forms.Panel();
            this.txtOutcome = new System.Windows.Forms.TextBox();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.lblAction_Checking = new System.Windows.Forms.Label();
            this.lblAction_Applying = new System.Windows.Forms.Label();
            this.flpProgressDetail = new System.Windows.Forms.FlowLayoutPanel();
            this.lblStatus_Part = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblStatus_Total = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblAction_Downloading = new System.Windows.Forms.Label();
            this.lblCurrentActionDetail = new System.Windows.Forms.Label();
            this.pnlFound = new System.Windows.Forms.Panel();
            this.lblSubStatusMessage = new System.Windows.Forms.Label();
            this.flpDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUpdateDetails = new System.Windows.Forms.Label();
            this.lblUpdateDescription = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFreeSpaceWarning1 = new System.Windows.Forms.Label();
            this.lblFreeSpaceWarning2 = new System.Windows.Forms.Label();
            this.lblFreeSpaceWarning3 = new System.Windows.Forms.Label();
            this.lblUpdateFoundFor = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.pnlFailed = new System.Windows.Forms.Panel();
            this.lblOutcome_Failed = new System.Windows.Forms.Label();
            this.pnlApplying = new System.Windows.Forms.Panel();
            this.lblApplying = new System.Windows.Forms.Label();
            this.lbApplying = new System.Windows.Forms.ListBox();
            this.tabPagesContainer = new DevExpress.XtraTab.XtraTabControl();
            this.pageApplying = new DevExpress.XtraTab.XtraTabPage();
            this.pageAction = new DevExpress.XtraTab.XtraTabPage();
            this.pageFound = new DevExpress.XtraTab.XtraTabPage();
            this.pageFailed = new DevExpress.XtraTab.XtraTabPage();
            this.pageStart = new DevExpress.XtraTab.XtraTabPage();
            this.pageNotFound = new DevExpress.XtraTab.XtraTabPage();
            this.pageFinished = new DevExpress.XtraTab.XtraTabPage();
            this.pageUserData = new DevExpress.XtraTab.XtraTabPage();
            this.gpbUserData = new System.Windows.Forms.GroupBox();
            this.bteAddress2 = new DevExpress.XtraEditors.ButtonEdit();
            this.bteRegion = new DevExpress.XtraEditors.ButtonEdit();
            this.bteCountry = new DevExpress.XtraEditors.ButtonEdit();
            this.bteGivenName = new DevExpress.XtraEditors.ButtonEdit();
            this.bteCity = new DevExpress.XtraEditors.ButtonEdit();
            this.bteLastName = new DevExpress.XtraEditors.ButtonEdit();
            this.bteZip = new DevExpress.XtraEditors.ButtonEdit();
            this.bteAddress = new DevExpress.XtraEditors.ButtonEdit();
            this.pageStatement = new DevExpress.XtraTab.XtraTabPage();
            this.chkStatementAgree = new System.Windows.Forms.CheckBox();
            this.pageActivation = new DevExpress.XtraTab.XtraTabPage();
            this.lblFTAPrompt = new System.Windows.Forms.Label();
            this.lblFTAGuide = new System.Windows.Forms.Label();
            this.lblActivate = new System.Windows.Forms.Label();
            this.pageGot = new DevExpress.XtraTab.XtraTabPage();
            this.pnlGot = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.pageBusinessData = new DevExpress.XtraTab.XtraTabPage();
            this.pnlDeviceData = new System.Windows.Forms.Panel();
            this.gbSaleInfo = new System.Windows.Forms.GroupBox();
            this.btePhone = new DevExpress.XtraEditors.ButtonEdit();
            this.bteFax = new DevExpress.XtraEditors.ButtonEdit();
            this.bteEmail = new DevExpress.XtraEditors.ButtonEdit();
            this.bteBusinessName = new DevExpress.XtraEditors.ButtonEdit();
            this.bteResellerCode = new DevExpress.XtraEditors.ButtonEdit();
            this.pageReadyToActivate = new DevExpress.XtraTab.XtraTabPage();
            this.lblContinue = new System.Windows.Forms.Label();
            this.lblActivateReadyMsg = new System.Windows.Forms.Label();
            this.pageServiceMsg = new DevExpress.XtraTab.XtraTabPage();
            this.panelServiceMessage = new System.Windows.Forms.Panel();
            this.txtServiceMessage = new System.Windows.Forms.TextBox();
            this.pageSubscriptionBundle = new DevExpress.XtraTab.XtraTabPage();
            this.pageEulaAgreement = new DevExpress.XtraTab.XtraTabPage();
            this.pnlEula = new System.Windows.Forms.Panel();
            this.lblEulaAgreement = new DevExpress.XtraEditors.LabelControl();
            this.lblEulaText = new DevExpress.XtraEditors.LabelControl();
            this.chkAgree = new DevExpress.XtraEditors.CheckEdit();
            this.pageEulaDecline = new DevExpress.XtraTab.XtraTabPage();
            this.pnlEulaDecline = new System.Windows.Forms.Panel();
            this.lblLicenseAgreement2 = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclineConfirmation = new DevExpress.XtraEditors.LabelControl();
            this.lblDeclineMsg = new DevExpress.XtraEditors.LabelControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEulaAgree = new System.Windows.Forms.Button();
            this.btnDecline = new System.Windows.Forms.Button();
            this.btnBundleDetail = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnContinue = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblDeviceInfo = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblUpdateBundleDescription = new System.Windows.Forms.Label();
            this.lblServerPrompt = new System.Windows.Forms.Label();
            this.lblInstruction = new System.Windows.Forms.Label();
            this.lblDiskSizeWarning1 = new System.Windows.Forms.Label();
            this.lblDiskSizeWarning2 = new System.Windows.Forms.Label();
            this.lblDiskSizeWarning3 = new System.Windows.Forms.Label();
            this.pnlStart.SuspendLayout();
            this.pnlNotFound.SuspendLayout();
            this.pnlFinished.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.flpProgressDetail.SuspendLayout();
            this.pnlFound.SuspendLayout();
            this.flpDetails.SuspendLayout();
            this.pnlFailed.SuspendLayout();
            this.pnlApplying.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPagesContainer)).BeginInit();
            this.tabPagesContainer.SuspendLayout();
            this.pageApplying.SuspendLayout();
            this.pageAction.SuspendLayout();
            this.pageFound.SuspendLayout();
            this.pageFailed.SuspendLayout();
            this.pageStart.SuspendLayout();
            this.pageNotFound.SuspendLayout();
            this.pageFinished.SuspendLayout();
            this.pageUserData.SuspendLayout();
            this.gpbUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bteAddress2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteRegion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteGivenName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteLastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteZip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAddress.Properties)).BeginInit();
            this.pageStatement.SuspendLayout();
            this.pageActivation.SuspendLayout();
            this.pageGot.SuspendLayout();
            this.pnlGot.SuspendLayout();
            this.pageBusinessData.SuspendLayout();
            this.pnlDeviceData.SuspendLayout();
            this.gbSaleInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteFax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteBusinessName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteResellerCode.Properties)).BeginInit();
            this.pageReadyToActivate.SuspendLayout();
            this.pageServiceMsg.SuspendLayout();
            this.panelServiceMessage.SuspendLayout();
            this.pageSubscriptionBundle.SuspendLayout();
            this.pageEulaAgreement.SuspendLayout();
            this.pnlEula.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).BeginInit();
            this.pageEulaDecline.SuspendLayout();
            this.pnlEulaDecline.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(10, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "xCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(401, 13);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "xNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.Location = new System.Drawing.Point(401, 13);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(100, 23);
            this.btnFinish.TabIndex = 2;
            this.btnFinish.Text = "xFinish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // pbDownloadProgress
            // 
            this.pbDownloadProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbDownloadProgress.Location = new System.Drawing.Point(3, 52);
            this.pbDownloadProgress.Name = "pbDownloadProgress";
            this.pbDownloadProgress.Size = new System.Drawing.Size(497, 21);
            this.pbDownloadProgress.TabIndex = 5;
            // 
            // pnlStart
            // 
            this.pnlStart.Controls.Add(this.label2);
            this.pnlStart.Controls.Add(this.lblUpdateType);
            this.pnlStart.Controls.Add(this.label1);
            this.pnlStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStart.Location = new System.Drawing.Point(0, 0);
            this.pnlStart.Name = "pnlStart";
            this.pnlStart.Size = new System.Drawing.Size(548, 292);
            this.pnlStart.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 147);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(133, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "xDo you wish to continue?";
            // 
            // lblUpdateType
            // 
            this.lblUpdateType.AutoSize = true;
            this.lblUpdateType.Location = new System.Drawing.Point(85, 103);
            this.lblUpdateType.Name = "lblUpdateType";
            this.lblUpdateType.Size = new System.Drawing.Size(76, 13);
            this.lblUpdateType.TabIndex = 1;
            this.lblUpdateType.Text = "lblUpdateType";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(85, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(328, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "xShopStream Connect will now check for updates for the following:";
            // 
            // pnlNotFound
            // 
            this.pnlNotFound.Controls.Add(this.lblSubStatusMsg_NoUpdate);
            this.pnlNotFound.Controls.Add(this.lblUpdateType2);
            this.pnlNotFound.Controls.Add(this.label5);
            this.pnlNotFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotFound.Location = new System.Drawing.Point(0, 0);
            this.pnlNotFound.Name = "pnlNotFound";
            this.pnlNotFound.Size = new System.Drawing.Size(548, 292);
            this.pnlNotFound.TabIndex = 0;
            // 
            // lblSubStatusMsg_NoUpdate
            // 
            this.lblSubStatusMsg_NoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubStatusMsg_NoUpdate.Location = new System.Drawing.Point(3, 140);
            this.lblSubStatusMsg_NoUpdate.Name = "lblSubStatusMsg_NoUpdate";
            this.lblSubStatusMsg_NoUpdate.Size = new System.Drawing.Size(533, 70);
            this.lblSubStatusMsg_NoUpdate.TabIndex = 6;
            this.lblSubStatusMsg_NoUpdate.Text = "lblSubStatusMsg";
            this.lblSubStatusMsg_NoUpdate.Visible = false;
            // 
            // lblUpdateType2
            // 
            this.lblUpdateType2.AutoSize = true;
            this.lblUpdateType2.Location = new System.Drawing.Point(3, 27);
            this.lblUpdateType2.Name = "lblUpdateType2";
            this.lblUpdateType2.Size = new System.Drawing.Size(82, 13);
            this.lblUpdateType2.TabIndex = 1;
            this.lblUpdateType2.Text = "lblUpdateType2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(251, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "xShopStream Connect did not find any updates for";
            // 
            // pnlFinished
            // 
            this.pnlFinished.Controls.Add(this.txtOutcome);
            this.pnlFinished.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFinished.Location = new System.Drawing.Point(0, 0);
            this.pnlFinished.Name = "pnlFinished";
            this.pnlFinished.Size = new System.Drawing.Size(548, 292);
            this.pnlFinished.TabIndex = 14;
            // 
            // txtOutcome
            // 
            this.txtOutcome.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOutcome.Location = new System.Drawing.Point(3, 4);
            this.txtOutcome.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtOutcome.Multiline = true;
            this.txtOutcome.Name = "txtOutcome";
            this.txtOutcome.ReadOnly = true;
            this.txtOutcome.Size = new System.Drawing.Size(491, 170);
            this.txtOutcome.TabIndex = 0;
            this.txtOutcome.Text = "txtOutcome";
            // 
            // pnlAction
            // 
            this.pnlAction.Controls.Add(this.lblAction_Checking);
            this.pnlAction.Controls.Add(this.lblAction_Applying);
            this.pnlAction.Controls.Add(this.flpProgressDetail);
            this.pnlAction.Controls.Add(this.lblAction_Downloading);
            this.pnlAction.Controls.Add(this.lblCurrentActionDetail);
            this.pnlAction.Controls.Add(this.pbDownloadProgress);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAction.Location = new System.Drawing.Point(0, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(548, 233);
            this.pnlAction.TabIndex = 1;
            // 
            // lblAction_Checking
            // 
            this.lblAction_Checking.AutoSize = true;
            this.lblAction_Checking.Location = new System.Drawing.Point(0, 0);
            this.lblAction_Checking.Name = "lblAction_Checking";
            this.lblAction_Checking.Size = new System.Drawing.Size(56, 13);
            this.lblAction_Checking.TabIndex = 8;
            this.lblAction_Checking.Text = "xChecking";
            // 
            // lblAction_Applying
            // 
            this.lblAction_Applying.AutoSize = true;
            this.lblAction_Applying.Location = new System.Drawing.Point(0, 4);
            this.lblAction_Applying.Name = "lblAction_Applying";
            this.lblAction_Applying.Size = new System.Drawing.Size(54, 13);
            this.lblAction_Applying.TabIndex = 9;
            this.lblAction_Applying.Text = "xApplying";
            // 
            // flpProgressDetail
            // 
            this.flpProgressDetail.AutoSize = true;
            this.flpProgressDetail.Controls.Add(this.lblStatus_Part);
            this.flpProgressDetail.Controls.Add(this.label6);
            this.flpProgressDetail.Controls.Add(this.lblStatus_Total);
            this.flpProgressDetail.Controls.Add(this.label7);
            this.flpProgressDetail.Location = new System.Drawing.Point(3, 79);
            this.flpProgressDetail.Name = "flpProgressDetail";
            this.flpProgressDetail.Size = new System.Drawing.Size(332, 18);
            this.flpProgressDetail.TabIndex = 13;
            this.flpProgressDetail.Visible = false;
            // 
            // lblStatus_Part
            // 
            this.lblStatus_Part.AutoSize = true;
            this.lblStatus_Part.Location = new System.Drawing.Point(3, 0);
            this.lblStatus_Part.Name = "lblStatus_Part";
            this.lblStatus_Part.Size = new System.Drawing.Size(33, 13);
            this.lblStatus_Part.TabIndex = 10;
            this.lblStatus_Part.Text = "xPart";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(42, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "of";
            // 
            // lblStatus_Total
            // 
            this.lblStatus_Total.AutoSize = true;
            this.lblStatus_Total.Location = new System.Drawing.Point(65, 0);
            this.lblStatus_Total.Name = "lblStatus_Total";
            this.lblStatus_Total.Size = new System.Drawing.Size(37, 13);
            this.lblStatus_Total.TabIndex = 12;
            this.lblStatus_Total.Text = "xTotal";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(108, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "xbytes downloaded";
            // 
            // lblAction_Downloading
            // 
            this.lblAction_Downloading.AutoSize = true;
            this.lblAction_Downloading.Location = new System.Drawing.Point(0, 4);
            this.lblAction_Downloading.Name = "lblAction_Downloading";
            this.lblAction_Downloading.Size = new System.Drawing.Size(74, 13);
            this.lblAction_Downloading.TabIndex = 7;
            this.lblAction_Downloading.Text = "xDownloading";
            // 
            // lblCurrentActionDetail
            // 
            this.lblCurrentActionDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCurrentActionDetail.AutoSize = true;
            this.lblCurrentActionDetail.Location = new System.Drawing.Point(3, 24);
            this.lblCurrentActionDetail.Name = "lblCurrentActionDetail";
            this.lblCurrentActionDetail.Size = new System.Drawing.Size(111, 13);
            this.lblCurrentActionDetail.TabIndex = 6;
            this.lblCurrentActionDetail.Text = "lblCurrentActionDetail";
            // 
            // pnlFound
            // 
            this.pnlFound.Controls.Add(this.lblSubStatusMessage);
            this.pnlFound.Controls.Add(this.flpDetails);
            this.pnlFound.Controls.Add(this.lblUpdateFoundFor);
            this.pnlFound.Controls.Add(this.label4);
            this.pnlFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFound.Location = new System.Drawing.Point(0, 0);
            this.pnlFound.Name = "pnlFound";
            this.pnlFound.Size = new System.Drawing.Size(548, 292);
            this.pnlFound.TabIndex = 0;
            // 
            // lblSubStatusMessage
            // 
            this.lblSubStatusMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubStatusMessage.Location = new System.Drawing.Point(3, 235);
            this.lblSubStatusMessage.Name = "lblSubStatusMessage";
            this.lblSubStatusMessage.Size = new System.Drawing.Size(533, 50);
            this.lblSubStatusMessage.TabIndex = 5;
            this.lblSubStatusMessage.Text = "lblSubStatusMsg";
            this.lblSubStatusMessage.Visible = false;
            // 
            // flpDetails
            // 
            this.flpDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flpDetails.AutoScroll = true;
            this.flpDetails.Controls.Add(this.lblUpdateDetails);
            this.flpDetails.Controls.Add(this.lblUpdateDescription);
            this.flpDetails.Controls.Add(this.label8);
            this.flpDetails.Controls.Add(this.label10);
            this.flpDetails.Controls.Add(this.lblFreeSpaceWarning1);
            this.flpDetails.Controls.Add(this.lblFreeSpaceWarning2);
            this.flpDetails.Controls.Add(this.lblFreeSpaceWarning3);
            this.flpDetails.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpDetails.Location = new System.Drawing.Point(0, 54);
            this.flpDetails.Name = "flpDetails";
            this.flpDetails.Padding = new System.Windows.Forms.Padding(3);
            this.flpDetails.Size = new System.Drawing.Size(545, 154);
            this.flpDetails.TabIndex = 4;
            this.flpDetails.WrapContents = false;
            // 
            // lblUpdateDetails
            // 
            this.lblUpdateDetails.AutoSize = true;
            this.lblUpdateDetails.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateDetails.Location = new System.Drawing.Point(6, 3);
            this.lblUpdateDetails.Name = "lblUpdateDetails";
            this.lblUpdateDetails.Size = new System.Drawing.Size(93, 14);
            this.lblUpdateDetails.TabIndex = 1;
            this.lblUpdateDetails.Text = "lblUpdateDetails";
            // 
            // lblUpdateDescription
            // 
            this.lblUpdateDescription.AutoSize = true;
            this.lblUpdateDescription.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateDescription.Location = new System.Drawing.Point(6, 20);
            this.lblUpdateDescription.Margin = new System.Windows.Forms.Padding(3);
            this.lblUpdateDescription.Name = "lblUpdateDescription";
            this.lblUpdateDescription.Size = new System.Drawing.Size(118, 14);
            this.lblUpdateDescription.TabIndex = 2;
            this.lblUpdateDescription.Text = "lblUpdateDescription";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(6, 37);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 13);
            this.label8.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Enabled = false;
            this.label10.Location = new System.Drawing.Point(6, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 13);
            this.label10.TabIndex = 4;
            // 
            // lblFreeSpaceWarning1
            // 
            this.lblFreeSpaceWarning1.AutoSize = true;
            this.lblFreeSpaceWarning1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFreeSpaceWarning1.Location = new System.Drawing.Point(6, 66);
            this.lblFreeSpaceWarning1.Margin = new System.Windows.Forms.Padding(3);
            this.lblFreeSpaceWarning1.Name = "lblFreeSpaceWarning1";
            this.lblFreeSpaceWarning1.Size = new System.Drawing.Size(141, 14);
            this.lblFreeSpaceWarning1.TabIndex = 5;
            this.lblFreeSpaceWarning1.Text = "lblFreeSpaceWarning1";
            // 
            // lblFreeSpaceWarning2
            // 
            this.lblFreeSpaceWarning2.AutoSize = true;
            this.lblFreeSpaceWarning2.Location = new System.Drawing.Point(6, 86);
            this.lblFreeSpaceWarning2.Margin = new System.Windows.Forms.Padding(3);
            this.lblFreeSpaceWarning2.Name = "lblFreeSpaceWarning2";
            this.lblFreeSpaceWarning2.Size = new System.Drawing.Size(114, 13);
            this.lblFreeSpaceWarning2.TabIndex = 6;
            this.lblFreeSpaceWarning2.Text = "lblFreeSpaceWarning2";
            // 
            // lblFreeSpaceWarning3
            // 
            this.lblFreeSpaceWarning3.AutoSize = true;
            this.lblFreeSpaceWarning3.Location = new System.Drawing.Point(6, 102);
            this.lblFreeSpaceWarning3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.lblFreeSpaceWarning3.Name = "lblFreeSpaceWarning3";
            this.lblFreeSpaceWarning3.Size = new System.Drawing.Size(114, 13);
            this.lblFreeSpaceWarning3.TabIndex = 7;
            this.lblFreeSpaceWarning3.Text = "lblFreeSpaceWarning3";
            // 
            // lblUpdateFoundFor
            // 
            this.lblUpdateFoundFor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateFoundFor.Location = new System.Drawing.Point(3, 0);
            this.lblUpdateFoundFor.MaximumSize = new System.Drawing.Size(533, 50);
            this.lblUpdateFoundFor.Name = "lblUpdateFoundFor";
            this.lblUpdateFoundFor.Size = new System.Drawing.Size(533, 50);
            this.lblUpdateFoundFor.TabIndex = 0;
            this.lblUpdateFoundFor.Text = "lblUpdateFoundFor";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 214);
            this.label4.Margin = new System.Windows.Forms.Padding(3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(241, 14);
            this.label4.TabIndex = 3;
            this.label4.Text = "xTo download this update click \'Download\'";
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.Location = new System.Drawing.Point(401, 13);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 23);
            this.btnDownload.TabIndex = 4;
            this.btnDownload.Text = "xDownload";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInstall.Location = new System.Drawing.Point(401, 13);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(100, 23);
            this.btnInstall.TabIndex = 5;
            this.btnInstall.Text = "&Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // pnlFailed
            // 
            this.pnlFailed.Controls.Add(this.lblOutcome_Failed);
            this.pnlFailed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFailed.Location = new System.Drawing.Point(0, 0);
            this.pnlFailed.Name = "pnlFailed";
            this.pnlFailed.Size = new System.Drawing.Size(548, 292);
            this.pnlFailed.TabIndex = 15;
            // 
            // lblOutcome_Failed
            // 
            this.lblOutcome_Failed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOutcome_Failed.Location = new System.Drawing.Point(55, 39);
            this.lblOutcome_Failed.Name = "lblOutcome_Failed";
            this.lblOutcome_Failed.Size = new System.Drawing.Size(446, 164);
            this.lblOutcome_Failed.TabIndex = 0;
            this.lblOutcome_Failed.Text = "outcome failed";
            // 
            // pnlApplying
            // 
            this.pnlApplying.Controls.Add(this.lblApplying);
            this.pnlApplying.Controls.Add(this.lbApplying);
            this.pnlApplying.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlApplying.Location = new System.Drawing.Point(0, 0);
            this.pnlApplying.Name = "pnlApplying";
            this.pnlApplying.Size = new System.Drawing.Size(548, 292);
            this.pnlApplying.TabIndex = 16;
            // 
            // lblApplying
            // 
            this.lblApplying.Location = new System.Drawing.Point(12, 8);
            this.lblApplying.Name = "lblApplying";
            this.lblApplying.Size = new System.Drawing.Size(525, 44);
            this.lblApplying.TabIndex = 1;
            this.lblApplying.Text = "xApplying update to your device - this may take a few minutes so please be patient and do not disconnect the device...";
            // 
            // lbApplying
            // 
            this.lbApplying.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbApplying.FormattingEnabled = true;
            this.lbApplying.Location = new System.Drawing.Point(10, 55);
            this.lbApplying.Name = "lbApplying";
            this.lbApplying.Size = new System.Drawing.Size(526, 173);
            this.lbApplying.TabIndex = 0;
            this.lbApplying.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbApplying_DrawItem);
            // 
            // tabPagesContainer
            // 
            this.tabPagesContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabPagesContainer.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tabPagesContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabPagesContainer.Location = new System.Drawing.Point(0, 0);
            this.tabPagesContainer.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tabPagesContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tabPagesContainer.Name = "tabPagesContainer";
            this.tabPagesContainer.SelectedTabPage = this.pageApplying;
            this.tabPagesContainer.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.tabPagesContainer.Size = new System.Drawing.Size(548, 314);
            this.tabPagesContainer.TabIndex = 0;
            this.tabPagesContainer.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageApplying,
            this.pageAction,
            this.pageFound,
            this.pageFailed,
            this.pageStart,
            this.pageNotFound,
            this.pageFinished,
            this.pageUserData,
            this.pageStatement,
            this.pageActivation,
            this.pageGot,
            this.pageBusinessData,
            this.pageReadyToActivate,
            this.pageServiceMsg,
            this.pageSubscriptionBundle,
            this.pageEulaAgreement,
            this.pageEulaDecline});
            this.tabPagesContainer.TabStop = false;
            // 
            // pageApplying
            // 
            this.pageApplying.Controls.Add(this.pnlApplying);
            this.pageApplying.Name = "pageApplying";
            this.pageApplying.Size = new System.Drawing.Size(548, 292);
            this.pageApplying.Text = "Applying Update";
            // 
            // pageAction
            // 
            this.pageAction.Controls.Add(this.pnlAction);
            this.pageAction.Name = "pageAction";
            this.pageAction.Size = new System.Drawing.Size(548, 292);
            this.pageAction.Text = "Action";
            // 
            // pageFound
            // 
            this.pageFound.Controls.Add(this.pnlFound);
            this.pageFound.Name = "pageFound";
            this.pageFound.Size = new System.Drawing.Size(548, 292);
            this.pageFound.Text = "Found Update";
            // 
            // pageFailed
            // 
            this.pageFailed.Controls.Add(this.pnlFailed);
            this.pageFailed.Name = "pageFailed";
            this.pageFailed.Size = new System.Drawing.Size(548, 292);
            this.pageFailed.Text = "Failed Update";
            // 
            // pageStart
            // 
            this.pageStart.Controls.Add(this.pnlStart);
            this.pageStart.Name = "pageStart";
            this.pageStart.Size = new System.Drawing.Size(548, 292);
            this.pageStart.Text = "Start Update";
            // 
            // pageNotFound
            // 
            this.pageNotFound.Controls.Add(this.pnlNotFound);
            this.pageNotFound.Name = "pageNotFound";
            this.pageNotFound.Size = new System.Drawing.Size(548, 292);
            this.pageNotFound.Text = "NotFound Update";
            // 
            // pageFinished
            // 
            this.pageFinished.Controls.Add(this.pnlFinished);
            this.pageFinished.Name = "pageFinished";
            this.pageFinished.Size = new System.Drawing.Size(548, 292);
            this.pageFinished.Text = "Finished Update";
            // 
            // pageUserData
            // 
            this.pageUserData.Controls.Add(this.gpbUserData);
            this.pageUserData.Name = "pageUserData";
            this.pageUserData.Size = new System.Drawing.Size(548, 292);
            this.pageUserData.Text = "User Data";
            // 
            // gpbUserData
            // 
            this.gpbUserData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.gpbUserData.Controls.Add(this.bteAddress2);
            this.gpbUserData.Controls.Add(this.bteRegion);
            this.gpbUserData.Controls.Add(this.bteCountry);
            this.gpbUserData.Controls.Add(this.bteGivenName);
            this.gpbUserData.Controls.Add(this.bteCity);
            this.gpbUserData.Controls.Add(this.bteLastName);
            this.gpbUserData.Controls.Add(this.bteZip);
            this.gpbUserData.Controls.Add(this.bteAddress);
            this.gpbUserData.Location = new System.Drawing.Point(11, 12);
            this.gpbUserData.Name = "gpbUserData";
            this.gpbUserData.Size = new System.Drawing.Size(526, 276);
            this.gpbUserData.TabIndex = 14;
            this.gpbUserData.TabStop = false;
            this.gpbUserData.Text = "Registration Infomation: (Fields marked with * can not be empty)";
            // 
            // bteAddress2
            // 
            this.bteAddress2.Location = new System.Drawing.Point(13, 96);
            this.bteAddress2.Name = "bteAddress2";
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject4.Options.UseForeColor = true;
            this.bteAddress2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Address2:", -1, false, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteAddress2.Properties.MaxLength = 50;
            this.bteAddress2.Size = new System.Drawing.Size(484, 22);
            this.bteAddress2.TabIndex = 3;
            // 
            // bteRegion
            // 
            this.bteRegion.Location = new System.Drawing.Point(257, 133);
            this.bteRegion.Name = "bteRegion";
            serializableAppearanceObject5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject5.Options.UseForeColor = true;
            serializableAppearanceObject6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject6.Options.UseForeColor = true;
            serializableAppearanceObject7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject7.Options.UseForeColor = true;
            serializableAppearanceObject8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject8.Options.UseForeColor = true;
            this.bteRegion.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Region:", -1, false, true, true, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteRegion.Properties.MaxLength = 50;
            this.bteRegion.Size = new System.Drawing.Size(240, 22);
            this.bteRegion.TabIndex = 5;
            // 
            // bteCountry
            // 
            this.bteCountry.Location = new System.Drawing.Point(257, 168);
            this.bteCountry.Name = "bteCountry";
            serializableAppearanceObject9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject9.Options.UseForeColor = true;
            serializableAppearanceObject10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject10.Options.UseForeColor = true;
            serializableAppearanceObject11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject11.Options.UseForeColor = true;
            serializableAppearanceObject12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject12.Options.UseForeColor = true;
            this.bteCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Country:", -1, false, true, true, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteCountry.Properties.MaxLength = 50;
            this.bteCountry.Size = new System.Drawing.Size(241, 22);
            this.bteCountry.TabIndex = 7;
            this.bteCountry.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // bteGivenName
            // 
            this.bteGivenName.Location = new System.Drawing.Point(13, 28);
            this.bteGivenName.Name = "bteGivenName";
            serializableAppearanceObject13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject13.Options.UseForeColor = true;
            serializableAppearanceObject14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject14.Options.UseForeColor = true;
            serializableAppearanceObject15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject15.Options.UseForeColor = true;
            serializableAppearanceObject16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject16.Options.UseForeColor = true;
            this.bteGivenName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*FirstName:", -1, false, true, true, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteGivenName.Properties.MaxLength = 50;
            this.bteGivenName.Size = new System.Drawing.Size(230, 22);
            this.bteGivenName.TabIndex = 0;
            this.bteGivenName.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // bteCity
            // 
            this.bteCity.Location = new System.Drawing.Point(13, 133);
            this.bteCity.Name = "bteCity";
            serializableAppearanceObject17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject17.Options.UseForeColor = true;
            serializableAppearanceObject18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject18.Options.UseForeColor = true;
            serializableAppearanceObject19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject19.Options.UseForeColor = true;
            serializableAppearanceObject20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject20.Options.UseForeColor = true;
            this.bteCity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*City:", -1, false, true, true, editorButtonImageOptions5, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject17, serializableAppearanceObject18, serializableAppearanceObject19, serializableAppearanceObject20, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteCity.Properties.MaxLength = 50;
            this.bteCity.Size = new System.Drawing.Size(230, 22);
            this.bteCity.TabIndex = 4;
            this.bteCity.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // bteLastName
            // 
            this.bteLastName.Location = new System.Drawing.Point(258, 28);
            this.bteLastName.Name = "bteLastName";
            serializableAppearanceObject21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject21.Options.UseForeColor = true;
            serializableAppearanceObject21.Options.UseTextOptions = true;
            serializableAppearanceObject21.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject22.Options.UseForeColor = true;
            serializableAppearanceObject22.Options.UseTextOptions = true;
            serializableAppearanceObject22.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject23.Options.UseForeColor = true;
            serializableAppearanceObject23.Options.UseTextOptions = true;
            serializableAppearanceObject23.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            serializableAppearanceObject24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject24.Options.UseForeColor = true;
            serializableAppearanceObject24.Options.UseTextOptions = true;
            serializableAppearanceObject24.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bteLastName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Last Name:", -1, false, true, true, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject21, serializableAppearanceObject22, serializableAppearanceObject23, serializableAppearanceObject24, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteLastName.Properties.MaxLength = 50;
            this.bteLastName.Size = new System.Drawing.Size(240, 22);
            this.bteLastName.TabIndex = 1;
            this.bteLastName.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // bteZip
            // 
            this.bteZip.Location = new System.Drawing.Point(13, 168);
            this.bteZip.Name = "bteZip";
            serializableAppearanceObject25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject25.Options.UseForeColor = true;
            serializableAppearanceObject26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject26.Options.UseForeColor = true;
            serializableAppearanceObject27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject27.Options.UseForeColor = true;
            serializableAppearanceObject28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject28.Options.UseForeColor = true;
            this.bteZip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Post Code:", -1, false, true, true, editorButtonImageOptions7, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject25, serializableAppearanceObject26, serializableAppearanceObject27, serializableAppearanceObject28, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteZip.Properties.MaxLength = 50;
            this.bteZip.Size = new System.Drawing.Size(231, 22);
            this.bteZip.TabIndex = 6;
            this.bteZip.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // bteAddress
            // 
            this.bteAddress.Location = new System.Drawing.Point(13, 64);
            this.bteAddress.Name = "bteAddress";
            serializableAppearanceObject29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject29.Options.UseForeColor = true;
            serializableAppearanceObject30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject30.Options.UseForeColor = true;
            serializableAppearanceObject31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject31.Options.UseForeColor = true;
            serializableAppearanceObject32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject32.Options.UseForeColor = true;
            this.bteAddress.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Address:", -1, false, true, true, editorButtonImageOptions8, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject29, serializableAppearanceObject30, serializableAppearanceObject31, serializableAppearanceObject32, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteAddress.Properties.MaxLength = 50;
            this.bteAddress.Size = new System.Drawing.Size(483, 22);
            this.bteAddress.TabIndex = 2;
            this.bteAddress.EditValueChanged += new System.EventHandler(this.bteMandatoryFields_EditValueChanged);
            // 
            // pageStatement
            // 
            this.pageStatement.Controls.Add(this.chkStatementAgree);
            this.pageStatement.Name = "pageStatement";
            this.pageStatement.Size = new System.Drawing.Size(548, 292);
            this.pageStatement.Text = "Statement ";
            this.pageStatement.Leave += new System.EventHandler(this.pageStatement_Leave);
            // 
            // chkStatementAgree
            // 
            this.chkStatementAgree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkStatementAgree.AutoSize = true;
            this.chkStatementAgree.Location = new System.Drawing.Point(24, 209);
            this.chkStatementAgree.Name = "chkStatementAgree";
            this.chkStatementAgree.Size = new System.Drawing.Size(258, 17);
            this.chkStatementAgree.TabIndex = 1;
            this.chkStatementAgree.Text = "Yes, I have read the statement and agree.  the ";
            this.chkStatementAgree.UseVisualStyleBackColor = true;
            this.chkStatementAgree.CheckedChanged += new System.EventHandler(this.chkStatementAgree_CheckedChanged);
            // 
            // pageActivation
            // 
            this.pageActivation.Controls.Add(this.lblFTAPrompt);
            this.pageActivation.Controls.Add(this.lblFTAGuide);
            this.pageActivation.Controls.Add(this.lblActivate);
            this.pageActivation.Name = "pageActivation";
            this.pageActivation.Size = new System.Drawing.Size(548, 292);
            this.pageActivation.Text = "Activation Required";
            // 
            // lblFTAPrompt
            // 
            this.lblFTAPrompt.AutoSize = true;
            this.lblFTAPrompt.Location = new System.Drawing.Point(51, 166);
            this.lblFTAPrompt.Name = "lblFTAPrompt";
            this.lblFTAPrompt.Size = new System.Drawing.Size(127, 13);
            this.lblFTAPrompt.TabIndex = 2;
            this.lblFTAPrompt.Text = "Select \'Next\' to continue.";
            // 
            // lblFTAGuide
            // 
            this.lblFTAGuide.AutoSize = true;
            this.lblFTAGuide.Location = new System.Drawing.Point(48, 123);
            this.lblFTAGuide.MaximumSize = new System.Drawing.Size(488, 28);
            this.lblFTAGuide.Name = "lblFTAGuide";
            this.lblFTAGuide.Size = new System.Drawing.Size(329, 13);
            this.lblFTAGuide.TabIndex = 1;
            this.lblFTAGuide.Text = "ShopStreamConnect will guide you through the activation  process.";
            // 
            // lblActivate
            // 
            this.lblActivate.Location = new System.Drawing.Point(48, 46);
            this.lblActivate.MaximumSize = new System.Drawing.Size(488, 69);
            this.lblActivate.Name = "lblActivate";
            this.lblActivate.Size = new System.Drawing.Size(488, 69);
            this.lblActivate.TabIndex = 0;
            this.lblActivate.Text = "This {0} device must be activated before use.";
            // 
            // pageGot
            // 
            this.pageGot.Controls.Add(this.pnlGot);
            this.pageGot.Name = "pageGot";
            this.pageGot.Size = new System.Drawing.Size(548, 292);
            this.pageGot.Text = "Got Update";
            // 
            // pnlGot
            // 
            this.pnlGot.Controls.Add(this.label9);
            this.pnlGot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGot.Location = new System.Drawing.Point(0, 0);
            this.pnlGot.Name = "pnlGot";
            this.pnlGot.Size = new System.Drawing.Size(548, 292);
            this.pnlGot.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 28);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "label9";
            // 
            // pageBusinessData
            // 
            this.pageBusinessData.Controls.Add(this.pnlDeviceData);
            this.pageBusinessData.Name = "pageBusinessData";
            this.pageBusinessData.Size = new System.Drawing.Size(548, 292);
            this.pageBusinessData.Text = "Business Data";
            // 
            // pnlDeviceData
            // 
            this.pnlDeviceData.Controls.Add(this.gbSaleInfo);
            this.pnlDeviceData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDeviceData.Location = new System.Drawing.Point(0, 0);
            this.pnlDeviceData.Name = "pnlDeviceData";
            this.pnlDeviceData.Size = new System.Drawing.Size(548, 292);
            this.pnlDeviceData.TabIndex = 0;
            // 
            // gbSaleInfo
            // 
            this.gbSaleInfo.Controls.Add(this.btePhone);
            this.gbSaleInfo.Controls.Add(this.bteFax);
            this.gbSaleInfo.Controls.Add(this.bteEmail);
            this.gbSaleInfo.Controls.Add(this.bteBusinessName);
            this.gbSaleInfo.Controls.Add(this.bteResellerCode);
            this.gbSaleInfo.Location = new System.Drawing.Point(13, 16);
            this.gbSaleInfo.Name = "gbSaleInfo";
            this.gbSaleInfo.Size = new System.Drawing.Size(523, 205);
            this.gbSaleInfo.TabIndex = 21;
            this.gbSaleInfo.TabStop = false;
            this.gbSaleInfo.Text = "Shop Information:";
            // 
            // btePhone
            // 
            this.btePhone.Location = new System.Drawing.Point(61, 62);
            this.btePhone.Name = "btePhone";
            serializableAppearanceObject33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject33.Options.UseForeColor = true;
            serializableAppearanceObject34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject34.Options.UseForeColor = true;
            serializableAppearanceObject35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject35.Options.UseForeColor = true;
            serializableAppearanceObject36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject36.Options.UseForeColor = true;
            this.btePhone.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Phone:", -1, false, true, true, editorButtonImageOptions9, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject33, serializableAppearanceObject34, serializableAppearanceObject35, serializableAppearanceObject36, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btePhone.Properties.MaxLength = 50;
            this.btePhone.Size = new System.Drawing.Size(387, 22);
            this.btePhone.TabIndex = 1;
            this.btePhone.EditValueChanged += new System.EventHandler(this.bteShopMandatoryField_EditValueChanged);
            // 
            // bteFax
            // 
            this.bteFax.Location = new System.Drawing.Point(61, 97);
            this.bteFax.Name = "bteFax";
            serializableAppearanceObject37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject37.Options.UseForeColor = true;
            serializableAppearanceObject38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject38.Options.UseForeColor = true;
            serializableAppearanceObject39.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject39.Options.UseForeColor = true;
            serializableAppearanceObject40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject40.Options.UseForeColor = true;
            this.bteFax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "FAX:", -1, false, true, true, editorButtonImageOptions10, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject37, serializableAppearanceObject38, serializableAppearanceObject39, serializableAppearanceObject40, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteFax.Properties.MaxLength = 50;
            this.bteFax.Size = new System.Drawing.Size(387, 22);
            this.bteFax.TabIndex = 2;
            // 
            // bteEmail
            // 
            this.bteEmail.Location = new System.Drawing.Point(61, 133);
            this.bteEmail.Name = "bteEmail";
            serializableAppearanceObject41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject41.Options.UseForeColor = true;
            serializableAppearanceObject42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject42.Options.UseForeColor = true;
            serializableAppearanceObject43.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject43.Options.UseForeColor = true;
            serializableAppearanceObject44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject44.Options.UseForeColor = true;
            this.bteEmail.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Email:", -1, false, true, true, editorButtonImageOptions11, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject41, serializableAppearanceObject42, serializableAppearanceObject43, serializableAppearanceObject44, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteEmail.Properties.MaxLength = 50;
            this.bteEmail.Size = new System.Drawing.Size(387, 22);
            this.bteEmail.TabIndex = 3;
            this.bteEmail.EditValueChanged += new System.EventHandler(this.bteShopMandatoryField_EditValueChanged);
            // 
            // bteBusinessName
            // 
            this.bteBusinessName.Location = new System.Drawing.Point(61, 27);
            this.bteBusinessName.Name = "bteBusinessName";
            serializableAppearanceObject45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject45.Options.UseForeColor = true;
            serializableAppearanceObject46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject46.Options.UseForeColor = true;
            serializableAppearanceObject47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject47.Options.UseForeColor = true;
            serializableAppearanceObject48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject48.Options.UseForeColor = true;
            this.bteBusinessName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*BusinessName:", -1, false, true, true, editorButtonImageOptions12, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject45, serializableAppearanceObject46, serializableAppearanceObject47, serializableAppearanceObject48, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteBusinessName.Properties.MaxLength = 50;
            this.bteBusinessName.Size = new System.Drawing.Size(387, 22);
            this.bteBusinessName.TabIndex = 0;
            this.bteBusinessName.EditValueChanged += new System.EventHandler(this.bteShopMandatoryField_EditValueChanged);
            // 
            // bteResellerCode
            // 
            this.bteResellerCode.Location = new System.Drawing.Point(61, 168);
            this.bteResellerCode.Name = "bteResellerCode";
            serializableAppearanceObject49.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject49.Options.UseForeColor = true;
            serializableAppearanceObject50.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject50.Options.UseForeColor = true;
            serializableAppearanceObject51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject51.Options.UseForeColor = true;
            serializableAppearanceObject52.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject52.Options.UseForeColor = true;
            this.bteResellerCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "*Reseller Code:", -1, false, true, true, editorButtonImageOptions13, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject49, serializableAppearanceObject50, serializableAppearanceObject51, serializableAppearanceObject52, TALTANOR.Update.VisualComponents.Properties.UpdateVisComps_Resources.Text_UpdateWiz_ApplyingMsg, null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bteResellerCode.Properties.MaxLength = 50;
            this.bteResellerCode.Size = new System.Drawing.Size(387, 22);
            this.bteResellerCode.TabIndex = 4;
            this.bteResellerCode.EditValueChanged += new System.EventHandler(this.bteShopMandatoryField_EditValueChanged);
            // 
            // pageReadyToActivate
            // 
            this.pageReadyToActivate.Controls.Add(this.lblContinue);
            this.pageReadyToActivate.Controls.Add(this.lblActivateReadyMsg);
            this.pageReadyToActivate.Name = "pageReadyToActivate";
            this.pageReadyToActivate.Size = new System.Drawing.Size(548, 292);
            this.pageReadyToActivate.Text = "Ready to Activate";
            // 
            // lblContinue
            // 
            this.lblContinue.AutoSize = true;
            this.lblContinue.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContinue.Location = new System.Drawing.Point(49, 104);
            this.lblContinue.Name = "lblContinue";
            this.lblContinue.Size = new System.Drawing.Size(152, 14);
            this.lblContinue.TabIndex = 1;
            this.lblContinue.Text = "Select \'Finish\' to continue.";
            // 
            // lblActivateReadyMsg
            // 
            this.lblActivateReadyMsg.AutoSize = true;
            this.lblActivateReadyMsg.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivateReadyMsg.Location = new System.Drawing.Point(46, 61);
            this.lblActivateReadyMsg.Name = "lblActivateReadyMsg";
            this.lblActivateReadyMsg.Size = new System.Drawing.Size(284, 14);
            this.lblActivateReadyMsg.TabIndex = 0;
            this.lblActivateReadyMsg.Text = "ShopStreamCollect is ready to activate the device.";
            // 
            // pageServiceMsg
            // 
            this.pageServiceMsg.Controls.Add(this.panelServiceMessage);
            this.pageServiceMsg.Name = "pageServiceMsg";
            this.pageServiceMsg.Size = new System.Drawing.Size(548, 292);
            this.pageServiceMsg.Text = "Service Message";
            // 
            // panelServiceMessage
            // 
            this.panelServiceMessage.Controls.Add(this.txtServiceMessage);
            this.panelServiceMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelServiceMessage.Location = new System.Drawing.Point(0, 0);
            this.panelServiceMessage.Name = "panelServiceMessage";
            this.panelServiceMessage.Size = new System.Drawing.Size(548, 292);
            this.panelServiceMessage.TabIndex = 0;
            // 
            // txtServiceMessage
            // 
            this.txtServiceMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtServiceMessage.Location = new System.Drawing.Point(30, 29);
            this.txtServiceMessage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtServiceMessage.Multiline = true;
            this.txtServiceMessage.Name = "txtServiceMessage";
            this.txtServiceMessage.ReadOnly = true;
            this.txtServiceMessage.Size = new System.Drawing.Size(491, 170);
            this.txtServiceMessage.TabIndex = 0;
            this.txtServiceMessage.Text = "Service Message";
            // 
            // pageSubscriptionBundle
            // 
            this.pageSubscriptionBundle.Controls.Add(this.flowLayoutPanel1);
            this.pageSubscriptionBundle.Controls.Add(this.panel2);
            this.pageSubscriptionBundle.Name = "pageSubscriptionBundle";
            this.pageSubscriptionBundle.Size = new System.Drawing.Size(548, 292);
            this.pageSubscriptionBundle.Text = "Bundle Available";
            // 
            // pageEulaAgreement
            // 
            this.pageEulaAgreement.Controls.Add(this.pnlEula);
            this.pageEulaAgreement.Margin = new System.Windows.Forms.Padding(2);
            this.pageEulaAgreement.Name = "pageEulaAgreement";
            this.pageEulaAgreement.Size = new System.Drawing.Size(548, 292);
            this.pageEulaAgreement.Text = "Eula Agreenment";
            // 
            // pnlEula
            // 
            this.pnlEula.Controls.Add(this.lblEulaAgreement);
            this.pnlEula.Controls.Add(this.lblEulaText);
            this.pnlEula.Controls.Add(this.chkAgree);
            this.pnlEula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEula.Location = new System.Drawing.Point(0, 0);
            this.pnlEula.Margin = new System.Windows.Forms.Padding(2);
            this.pnlEula.Name = "pnlEula";
            this.pnlEula.Size = new System.Drawing.Size(548, 292);
            this.pnlEula.TabIndex = 0;
            // 
            // lblEulaAgreement
            // 
            this.lblEulaAgreement.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEulaAgreement.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEulaAgreement.Appearance.Options.UseFont = true;
            this.lblEulaAgreement.Appearance.Options.UseTextOptions = true;
            this.lblEulaAgreement.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblEulaAgreement.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEulaAgreement.Location = new System.Drawing.Point(70, 28);
            this.lblEulaAgreement.Margin = new System.Windows.Forms.Padding(2);
            this.lblEulaAgreement.Name = "lblEulaAgreement";
            this.lblEulaAgreement.Size = new System.Drawing.Size(433, 14);
            this.lblEulaAgreement.TabIndex = 6;
            this.lblEulaAgreement.Text = "license Agreement";
            // 
            // lblEulaText
            // 
            this.lblEulaText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEulaText.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEulaText.Appearance.Options.UseFont = true;
            this.lblEulaText.Appearance.Options.UseTextOptions = true;
            this.lblEulaText.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblEulaText.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblEulaText.Location = new System.Drawing.Point(70, 63);
            this.lblEulaText.Margin = new System.Windows.Forms.Padding(2);
            this.lblEulaText.Name = "lblEulaText";
            this.lblEulaText.Size = new System.Drawing.Size(433, 0);
            this.lblEulaText.TabIndex = 4;
            // 
            // chkAgree
            // 
            this.chkAgree.Location = new System.Drawing.Point(46, 62);
            this.chkAgree.Margin = new System.Windows.Forms.Padding(2);
            this.chkAgree.Name = "chkAgree";
            this.chkAgree.Properties.Caption = "";
            this.chkAgree.Size = new System.Drawing.Size(56, 20);
            this.chkAgree.TabIndex = 3;
            this.chkAgree.CheckedChanged += new System.EventHandler(this.chkAgree_CheckedChanged);
            // 
            // pageEulaDecline
            // 
            this.pageEulaDecline.Controls.Add(this.pnlEulaDecline);
            this.pageEulaDecline.Margin = new System.Windows.Forms.Padding(2);
            this.pageEulaDecline.Name = "pageEulaDecline";
            this.pageEulaDecline.Size = new System.Drawing.Size(548, 292);
            this.pageEulaDecline.Text = "Eula Decline";
            // 
            // pnlEulaDecline
            // 
            this.pnlEulaDecline.Controls.Add(this.lblLicenseAgreement2);
            this.pnlEulaDecline.Controls.Add(this.lblDeclineConfirmation);
            this.pnlEulaDecline.Controls.Add(this.lblDeclineMsg);
            this.pnlEulaDecline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEulaDecline.Location = new System.Drawing.Point(0, 0);
            this.pnlEulaDecline.Margin = new System.Windows.Forms.Padding(2);
            this.pnlEulaDecline.Name = "pnlEulaDecline";
            this.pnlEulaDecline.Size = new System.Drawing.Size(548, 292);
            this.pnlEulaDecline.TabIndex = 0;
            // 
            // lblLicenseAgreement2
            // 
            this.lblLicenseAgreement2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLicenseAgreement2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseAgreement2.Appearance.Options.UseFont = true;
            this.lblLicenseAgreement2.Appearance.Options.UseTextOptions = true;
            this.lblLicenseAgreement2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblLicenseAgreement2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblLicenseAgreement2.Location = new System.Drawing.Point(58, 47);
            this.lblLicenseAgreement2.Margin = new System.Windows.Forms.Padding(2);
            this.lblLicenseAgreement2.Name = "lblLicenseAgreement2";
            this.lblLicenseAgreement2.Size = new System.Drawing.Size(433, 14);
            this.lblLicenseAgreement2.TabIndex = 7;
            this.lblLicenseAgreement2.Text = "License Agreement";
            // 
            // lblDeclineConfirmation
            // 
            this.lblDeclineConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclineConfirmation.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclineConfirmation.Appearance.Options.UseFont = true;
            this.lblDeclineConfirmation.Appearance.Options.UseTextOptions = true;
            this.lblDeclineConfirmation.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDeclineConfirmation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeclineConfirmation.Location = new System.Drawing.Point(58, 128);
            this.lblDeclineConfirmation.Margin = new System.Windows.Forms.Padding(2);
            this.lblDeclineConfirmation.Name = "lblDeclineConfirmation";
            this.lblDeclineConfirmation.Size = new System.Drawing.Size(433, 14);
            this.lblDeclineConfirmation.TabIndex = 6;
            this.lblDeclineConfirmation.Text = "Are you sure that you want to exit?";
            // 
            // lblDeclineMsg
            // 
            this.lblDeclineMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclineMsg.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeclineMsg.Appearance.Options.UseFont = true;
            this.lblDeclineMsg.Appearance.Options.UseTextOptions = true;
            this.lblDeclineMsg.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDeclineMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDeclineMsg.Location = new System.Drawing.Point(58, 86);
            this.lblDeclineMsg.Margin = new System.Windows.Forms.Padding(2);
            this.lblDeclineMsg.Name = "lblDeclineMsg";
            this.lblDeclineMsg.Size = new System.Drawing.Size(433, 14);
            this.lblDeclineMsg.TabIndex = 5;
            this.lblDeclineMsg.Text = "By declining the license agreement, you will exit the process.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnEulaAgree);
            this.panel1.Controls.Add(this.btnDecline);
            this.panel1.Controls.Add(this.btnBundleDetail);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnFinish);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.btnInstall);
            this.panel1.Controls.Add(this.btnDownload);
            this.panel1.Controls.Add(this.btnContinue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 320);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 48);
            this.panel1.TabIndex = 9;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Location = new System.Drawing.Point(401, 13);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 23);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "xExit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Visible = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnEulaAgree
            // 
            this.btnEulaAgree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEulaAgree.Location = new System.Drawing.Point(356, 13);
            this.btnEulaAgree.Name = "btnEulaAgree";
            this.btnEulaAgree.Size = new System.Drawing.Size(176, 23);
            this.btnEulaAgree.TabIndex = 9;
            this.btnEulaAgree.Text = "Agree and Continue";
            this.btnEulaAgree.UseVisualStyleBackColor = true;
            this.btnEulaAgree.Visible = false;
            this.btnEulaAgree.Click += new System.EventHandler(this.btnEulaAgree_Click);
            // 
            // btnDecline
            // 
            this.btnDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecline.Location = new System.Drawing.Point(124, 13);
            this.btnDecline.Name = "btnDecline";
            this.btnDecline.Size = new System.Drawing.Size(101, 23);
            this.btnDecline.TabIndex = 8;
            this.btnDecline.Text = "xI Decline";
            this.btnDecline.UseVisualStyleBackColor = true;
            this.btnDecline.Visible = false;
            this.btnDecline.Click += new System.EventHandler(this.btnDecline_Click);
            // 
            // btnBundleDetail
            // 
            this.btnBundleDetail.Enabled = false;
            this.btnBundleDetail.Location = new System.Drawing.Point(238, 13);
            this.btnBundleDetail.Name = "btnBundleDetail";
            this.btnBundleDetail.Size = new System.Drawing.Size(100, 23);
            this.btnBundleDetail.TabIndex = 7;
            this.btnBundleDetail.Text = "xBundle Details";
            this.btnBundleDetail.UseVisualStyleBackColor = true;
            this.btnBundleDetail.Visible = false;
            this.btnBundleDetail.Click += new System.EventHandler(this.btnBundleDetail_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(238, 13);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 23);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "xBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContinue.Location = new System.Drawing.Point(401, 13);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(100, 23);
            this.btnContinue.TabIndex = 6;
            this.btnContinue.Text = "xContinue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Visible = false;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblDeviceInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(548, 52);
            this.panel2.TabIndex = 0;
            // 
            // lblDeviceInfo
            // 
            this.lblDeviceInfo.AutoSize = true;
            this.lblDeviceInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceInfo.Location = new System.Drawing.Point(45, 20);
            this.lblDeviceInfo.Name = "lblDeviceInfo";
            this.lblDeviceInfo.Size = new System.Drawing.Size(208, 14);
            this.lblDeviceInfo.TabIndex = 3;
            this.lblDeviceInfo.Text = "The following upgrade is available for";
            this.lblDeviceInfo.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.lblUpdateBundleDescription);
            this.flowLayoutPanel1.Controls.Add(this.lblServerPrompt);
            this.flowLayoutPanel1.Controls.Add(this.lblInstruction);
            this.flowLayoutPanel1.Controls.Add(this.lblDiskSizeWarning1);
            this.flowLayoutPanel1.Controls.Add(this.lblDiskSizeWarning2);
            this.flowLayoutPanel1.Controls.Add(this.lblDiskSizeWarning3);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 58);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(542, 234);
            this.flowLayoutPanel1.TabIndex = 1;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // lblUpdateBundleDescription
            // 
            this.lblUpdateBundleDescription.AutoSize = true;
            this.lblUpdateBundleDescription.Location = new System.Drawing.Point(45, 3);
            this.lblUpdateBundleDescription.Margin = new System.Windows.Forms.Padding(45, 3, 3, 3);
            this.lblUpdateBundleDescription.Name = "lblUpdateBundleDescription";
            this.lblUpdateBundleDescription.Size = new System.Drawing.Size(155, 13);
            this.lblUpdateBundleDescription.TabIndex = 0;
            this.lblUpdateBundleDescription.Text = "Bundle Name, market and Size ";
            // 
            // lblServerPrompt
            // 
            this.lblServerPrompt.AutoSize = true;
            this.lblServerPrompt.Location = new System.Drawing.Point(45, 22);
            this.lblServerPrompt.Margin = new System.Windows.Forms.Padding(45, 3, 3, 45);
            this.lblServerPrompt.Name = "lblServerPrompt";
            this.lblServerPrompt.Size = new System.Drawing.Size(124, 13);
            this.lblServerPrompt.TabIndex = 1;
            this.lblServerPrompt.Text = "Device bundle reboot ...";
            // 
            // lblInstruction
            // 
            this.lblInstruction.AutoSize = true;
            this.lblInstruction.Location = new System.Drawing.Point(45, 80);
            this.lblInstruction.Margin = new System.Windows.Forms.Padding(45, 0, 120, 0);
            this.lblInstruction.Name = "lblInstruction";
            this.lblInstruction.Size = new System.Drawing.Size(362, 39);
            this.lblInstruction.TabIndex = 2;
            this.lblInstruction.Text = "To install this update click Continue. (ATTENTION: If update needs to be downloaded, this may take considerable time depending upon the file size and your connection speed.)";
            // 
            // lblDiskSizeWarning1
            // 
            this.lblDiskSizeWarning1.AutoSize = true;
            this.lblDiskSizeWarning1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiskSizeWarning1.Location = new System.Drawing.Point(45, 119);
            this.lblDiskSizeWarning1.Margin = new System.Windows.Forms.Padding(45, 0, 120, 10);
            this.lblDiskSizeWarning1.Name = "lblDiskSizeWarning1";
            this.lblDiskSizeWarning1.Size = new System.Drawing.Size(129, 14);
            this.lblDiskSizeWarning1.TabIndex = 3;
            this.lblDiskSizeWarning1.Text = "lblDiskSizeWarning1";
            // 
            // lblDiskSizeWarning2
            // 
            this.lblDiskSizeWarning2.AutoSize = true;
            this.lblDiskSizeWarning2.Location = new System.Drawing.Point(45, 143);
            this.lblDiskSizeWarning2.Margin = new System.Windows.Forms.Padding(45, 0, 120, 0);
            this.lblDiskSizeWarning2.Name = "lblDiskSizeWarning2";
            this.lblDiskSizeWarning2.Size = new System.Drawing.Size(101, 13);
            this.lblDiskSizeWarning2.TabIndex = 4;
            this.lblDiskSizeWarning2.Text = "lblDiskSizeWarning2";
            // 
            // lblDiskSizeWarning3
            // 
            this.lblDiskSizeWarning3.AutoSize = true;
            this.lblDiskSizeWarning3.Location = new System.Drawing.Point(45, 156);
            this.lblDiskSizeWarning3.Margin = new System.Windows.Forms.Padding(45, 0, 120, 0);
            this.lblDiskSizeWarning3.Name = "lblDiskSizeWarning3";
            this.lblDiskSizeWarning3.Size = new System.Drawing.Size(101, 13);
            this.lblDiskSizeWarning3.TabIndex = 5;
            this.lblDiskSizeWarning3.Text = "lblDiskSizeWarning3";
            // 
            // UpdateManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(548, 368);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tabPagesContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 197);
            this.Name = "UpdateManager";
            this.Text = "xShopStream Connect?Update Manager";
            this.Load += new System.EventHandler(this.UpdateManager_Load);
            this.pnlStart.ResumeLayout(false);
            this.pnlStart.PerformLayout();
            this.pnlNotFound.ResumeLayout(false);
            this.pnlNotFound.PerformLayout();
            this.pnlFinished.ResumeLayout(false);
            this.pnlFinished.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.pnlAction.PerformLayout();
            this.flpProgressDetail.ResumeLayout(false);
            this.flpProgressDetail.PerformLayout();
            this.pnlFound.ResumeLayout(false);
            this.pnlFound.PerformLayout();
            this.flpDetails.ResumeLayout(false);
            this.flpDetails.PerformLayout();
            this.pnlFailed.ResumeLayout(false);
            this.pnlApplying.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabPagesContainer)).EndInit();
            this.tabPagesContainer.ResumeLayout(false);
            this.pageApplying.ResumeLayout(false);
            this.pageAction.ResumeLayout(false);
            this.pageFound.ResumeLayout(false);
            this.pageFailed.ResumeLayout(false);
            this.pageStart.ResumeLayout(false);
            this.pageNotFound.ResumeLayout(false);
            this.pageFinished.ResumeLayout(false);
            this.pageUserData.ResumeLayout(false);
            this.gpbUserData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bteAddress2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteRegion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteGivenName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteLastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteZip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteAddress.Properties)).EndInit();
            this.pageStatement.ResumeLayout(false);
            this.pageStatement.PerformLayout();
            this.pageActivation.ResumeLayout(false);
            this.pageActivation.PerformLayout();
            this.pageGot.ResumeLayout(false);
            this.pnlGot.ResumeLayout(false);
            this.pnlGot.PerformLayout();
            this.pageBusinessData.ResumeLayout(false);
            this.pnlDeviceData.ResumeLayout(false);
            this.gbSaleInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteFax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteBusinessName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bteResellerCode.Properties)).EndInit();
            this.pageReadyToActivate.ResumeLayout(false);
            this.pageReadyToActivate.PerformLayout();
            this.pageServiceMsg.ResumeLayout(false);
            this.panelServiceMessage.ResumeLayout(false);
            this.panelServiceMessage.PerformLayout();
            this.pageSubscriptionBundle.ResumeLayout(false);
            this.pageSubscriptionBundle.PerformLayout();
            this.pageEulaAgreement.ResumeLayout(false);
            this.pnlEula.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkAgree.Properties)).EndInit();
            this.pageEulaDecline.ResumeLayout(false);
            this.pnlEulaDecline.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.ProgressBar pbDownloadProgress;
        private System.Windows.Forms.Panel pnlStart;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.Label lblCurrentActionDetail;
        private System.Windows.Forms.Panel pnlFound;
        private System.Windows.Forms.Panel pnlNotFound;
        private System.Windows.Forms.Label lblUpdateType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblUpdateFoundFor;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblUpdateDescription;
        private System.Windows.Forms.Label lblUpdateDetails;
        private System.Windows.Forms.Label lblUpdateType2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblAction_Downloading;
        private System.Windows.Forms.Label lblAction_Checking;
        private System.Windows.Forms.Label lblAction_Applying;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblStatus_Part;
        private System.Windows.Forms.Label lblStatus_Total;
        private System.Windows.Forms.FlowLayoutPanel flpProgressDetail;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FlowLayoutPanel flpDetails;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.Panel pnlFinished;
        private System.Windows.Forms.Panel pnlFailed;
        private System.Windows.Forms.Label lblOutcome_Failed;
        private System.Windows.Forms.Panel pnlApplying;
        private System.Windows.Forms.ListBox lbApplying;
        private System.Windows.Forms.Label lblApplying;
        private DevExpress.XtraTab.XtraTabControl tabPagesContainer;
        private DevExpress.XtraTab.XtraTabPage pageApplying;
        private DevExpress.XtraTab.XtraTabPage pageAction;
        private DevExpress.XtraTab.XtraTabPage pageFound;
        private DevExpress.XtraTab.XtraTabPage pageFailed;
        private DevExpress.XtraTab.XtraTabPage pageStart;
        private DevExpress.XtraTab.XtraTabPage pageNotFound;
        private DevExpress.XtraTab.XtraTabPage pageFinished;
        private DevExpress.XtraTab.XtraTabPage pageUserData;
        private DevExpress.XtraTab.XtraTabPage pageStatement;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTab.XtraTabPage pageActivation;
        private System.Windows.Forms.Label lblFTAPrompt;
        private System.Windows.Forms.Label lblFTAGuide;
        private System.Windows.Forms.Label lblActivate;
        private System.Windows.Forms.CheckBox chkStatementAgree;
        private DevExpress.XtraEditors.ButtonEdit bteAddress;
        private DevExpress.XtraEditors.ButtonEdit bteCity;
        private DevExpress.XtraEditors.ButtonEdit bteGivenName;
        private DevExpress.XtraEditors.ButtonEdit bteLastName;
        private DevExpress.XtraEditors.ButtonEdit bteZip;
        private DevExpress.XtraTab.XtraTabPage pageGot;
        private System.Windows.Forms.Panel pnlGot;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraTab.XtraTabPage pageBusinessData;
        private System.Windows.Forms.Panel pnlDeviceData;
        private System.Windows.Forms.GroupBox gpbUserData;
        private DevExpress.XtraEditors.ButtonEdit bteBusinessName;
        private DevExpress.XtraEditors.ButtonEdit bteResellerCode;
        private DevExpress.XtraTab.XtraTabPage pageReadyToActivate;
        private System.Windows.Forms.Label lblContinue;
        private System.Windows.Forms.Label lblActivateReadyMsg;
        private System.Windows.Forms.GroupBox gbSaleInfo;
        private System.Windows.Forms.Button btnBack;
        private DevExpress.XtraEditors.ButtonEdit bteCountry;
        private DevExpress.XtraEditors.ButtonEdit bteRegion;
        private DevExpress.XtraEditors.ButtonEdit bteAddress2;
        private DevExpress.XtraEditors.ButtonEdit bteEmail;
        private DevExpress.XtraEditors.ButtonEdit bteFax;
        private DevExpress.XtraEditors.ButtonEdit btePhone;
        private DevExpress.XtraTab.XtraTabPage pageServiceMsg;
        private System.Windows.Forms.Panel panelServiceMessage;
        private System.Windows.Forms.Label lblSubStatusMessage;
        private System.Windows.Forms.Label lblSubStatusMsg_NoUpdate;
        private DevExpress.XtraTab.XtraTabPage pageSubscriptionBundle;
        private System.Windows.Forms.Button btnContinue;
        private System.Windows.Forms.Button btnBundleDetail;
        private DevExpress.XtraTab.XtraTabPage pageEulaAgreement;
        private System.Windows.Forms.Panel pnlEula;
        private DevExpress.XtraTab.XtraTabPage pageEulaDecline;
        private DevExpress.XtraEditors.LabelControl lblEulaAgreement;
        private DevExpress.XtraEditors.LabelControl lblEulaText;
        private DevExpress.XtraEditors.CheckEdit chkAgree;
        private System.Windows.Forms.Panel pnlEulaDecline;
        private DevExpress.XtraEditors.LabelControl lblDeclineConfirmation;
        private DevExpress.XtraEditors.LabelControl lblDeclineMsg;
        private System.Windows.Forms.Button btnEulaAgree;
        private System.Windows.Forms.Button btnDecline;
        private System.Windows.Forms.Button btnExit;
        private DevExpress.XtraEditors.LabelControl lblLicenseAgreement2;
        private System.Windows.Forms.TextBox txtServiceMessage;
        private System.Windows.Forms.TextBox txtOutcome;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFreeSpaceWarning1;
        private System.Windows.Forms.Label lblFreeSpaceWarning2;
        private System.Windows.Forms.Label lblFreeSpaceWarning3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblUpdateBundleDescription;
        private System.Windows.Forms.Label lblServerPrompt;
        private System.Windows.Forms.Label lblInstruction;
        private System.Windows.Forms.Label lblDiskSizeWarning1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblDeviceInfo;
        private System.Windows.Forms.Label lblDiskSizeWarning2;
        private System.Windows.Forms.Label lblDiskSizeWarning3;
    }
}
