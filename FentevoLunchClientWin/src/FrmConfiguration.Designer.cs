using System.Collections.Generic;

namespace Fentevo.Lunch.Client.Win
{
    partial class FrmConfiguration
    {
        public string language = "en";

        private List<string> languages = new List<string> { "en", "sl", "hr", "sr" };

        private List<string> alternativeActions = new List<string> { "Popup", "None" };

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblConfigurationHost;
        private System.Windows.Forms.Label lblConfigurationPort;
        private System.Windows.Forms.Label lblConfigurationUsername;
        private System.Windows.Forms.Label lblConfigurationPassword;
        private System.Windows.Forms.TextBox tbxConfigurationHost;
        private System.Windows.Forms.TextBox tbxConfigurationPort;
        private System.Windows.Forms.TextBox tbxConfigurationUsername;
        private System.Windows.Forms.TextBox tbxConfigurationPassword;
        private System.Windows.Forms.Button btnConfirmConfiguration;
        private System.Windows.Forms.Button btnConfigurationExit;
        private System.Windows.Forms.ToolTip ttpConfiguration;
        private System.Windows.Forms.Label lblUserShowingTime;
        private System.Windows.Forms.NumericUpDown nudUserShowingTime;
        private System.Windows.Forms.Label lblReaderSeconds;
        private System.Windows.Forms.Label lblExitCode;
        private System.Windows.Forms.TextBox tbxExitCode;
        private System.Windows.Forms.CheckBox chbForSmallerScreen;
        private System.Windows.Forms.ComboBox cboReaderType;
        private System.Windows.Forms.Label lblReaderType;
        private System.Windows.Forms.ComboBox cbbReaderPort;
        private System.Windows.Forms.Label lblReaderPort;
        private System.Windows.Forms.Label lblTCPPort;
        private System.Windows.Forms.NumericUpDown nudTCPPort;
        private System.Windows.Forms.CheckBox chbDirectNetCtrl;
        private System.Windows.Forms.Label lblControllerAddress;
        private System.Windows.Forms.NumericUpDown nudControlerAddress;
        private System.Windows.Forms.Label lblScreenSelection;
        private System.Windows.Forms.ComboBox cbbScreenSelection;
        private System.Windows.Forms.Label lblLanguage;
        private System.Windows.Forms.ComboBox cbbLanguage;
        private System.Windows.Forms.GroupBox gbxConnectionDetails;
        private System.Windows.Forms.GroupBox gbxProgramSettings;
        private System.Windows.Forms.GroupBox gbxControllerSettings;
        private System.Windows.Forms.Label lblFontSize;
        private System.Windows.Forms.ComboBox cbAlternativeAction;
        private System.Windows.Forms.Label lblAlternateAction;
        private System.Windows.Forms.Label lblPixels;
        private System.Windows.Forms.NumericUpDown nudFontSize;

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
            components = new System.ComponentModel.Container();
            lblConfigurationHost = new System.Windows.Forms.Label();
            lblConfigurationPort = new System.Windows.Forms.Label();
            lblConfigurationUsername = new System.Windows.Forms.Label();
            lblConfigurationPassword = new System.Windows.Forms.Label();
            tbxConfigurationHost = new System.Windows.Forms.TextBox();
            tbxConfigurationPort = new System.Windows.Forms.TextBox();
            tbxConfigurationUsername = new System.Windows.Forms.TextBox();
            tbxConfigurationPassword = new System.Windows.Forms.TextBox();
            btnConfirmConfiguration = new System.Windows.Forms.Button();
            btnConfigurationExit = new System.Windows.Forms.Button();
            ttpConfiguration = new System.Windows.Forms.ToolTip(components);
            lblUserShowingTime = new System.Windows.Forms.Label();
            nudUserShowingTime = new System.Windows.Forms.NumericUpDown();
            lblReaderSeconds = new System.Windows.Forms.Label();
            lblExitCode = new System.Windows.Forms.Label();
            tbxExitCode = new System.Windows.Forms.TextBox();
            chbForSmallerScreen = new System.Windows.Forms.CheckBox();
            cboReaderType = new System.Windows.Forms.ComboBox();
            lblReaderType = new System.Windows.Forms.Label();
            cbbReaderPort = new System.Windows.Forms.ComboBox();
            lblReaderPort = new System.Windows.Forms.Label();
            lblTCPPort = new System.Windows.Forms.Label();
            nudTCPPort = new System.Windows.Forms.NumericUpDown();
            chbDirectNetCtrl = new System.Windows.Forms.CheckBox();
            lblControllerAddress = new System.Windows.Forms.Label();
            nudControlerAddress = new System.Windows.Forms.NumericUpDown();
            lblScreenSelection = new System.Windows.Forms.Label();
            cbbScreenSelection = new System.Windows.Forms.ComboBox();
            lblLanguage = new System.Windows.Forms.Label();
            cbbLanguage = new System.Windows.Forms.ComboBox();
            gbxConnectionDetails = new System.Windows.Forms.GroupBox();
            gbxProgramSettings = new System.Windows.Forms.GroupBox();
            lblPixels = new System.Windows.Forms.Label();
            nudFontSize = new System.Windows.Forms.NumericUpDown();
            lblFontSize = new System.Windows.Forms.Label();
            cbAlternativeAction = new System.Windows.Forms.ComboBox();
            lblAlternateAction = new System.Windows.Forms.Label();
            gbxControllerSettings = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)nudUserShowingTime).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTCPPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudControlerAddress).BeginInit();
            gbxConnectionDetails.SuspendLayout();
            gbxProgramSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudFontSize).BeginInit();
            gbxControllerSettings.SuspendLayout();
            SuspendLayout();
            // 
            // lblConfigurationHost
            // 
            lblConfigurationHost.AutoSize = true;
            lblConfigurationHost.Location = new System.Drawing.Point(12, 30);
            lblConfigurationHost.Name = "lblConfigurationHost";
            lblConfigurationHost.Size = new System.Drawing.Size(44, 13);
            lblConfigurationHost.TabIndex = 0;
            lblConfigurationHost.Text = "Gostitelj";
            // 
            // lblConfigurationPort
            // 
            lblConfigurationPort.AutoSize = true;
            lblConfigurationPort.Location = new System.Drawing.Point(14, 56);
            lblConfigurationPort.Name = "lblConfigurationPort";
            lblConfigurationPort.Size = new System.Drawing.Size(32, 13);
            lblConfigurationPort.TabIndex = 1;
            lblConfigurationPort.Text = "Vrata";
            // 
            // lblConfigurationUsername
            // 
            lblConfigurationUsername.AutoSize = true;
            lblConfigurationUsername.Location = new System.Drawing.Point(12, 82);
            lblConfigurationUsername.Name = "lblConfigurationUsername";
            lblConfigurationUsername.Size = new System.Drawing.Size(86, 13);
            lblConfigurationUsername.TabIndex = 2;
            lblConfigurationUsername.Text = "Uporabniško ime";
            // 
            // lblConfigurationPassword
            // 
            lblConfigurationPassword.AutoSize = true;
            lblConfigurationPassword.Location = new System.Drawing.Point(12, 105);
            lblConfigurationPassword.Name = "lblConfigurationPassword";
            lblConfigurationPassword.Size = new System.Drawing.Size(34, 13);
            lblConfigurationPassword.TabIndex = 3;
            lblConfigurationPassword.Text = "Geslo";
            // 
            // tbxConfigurationHost
            // 
            tbxConfigurationHost.Location = new System.Drawing.Point(145, 27);
            tbxConfigurationHost.Name = "tbxConfigurationHost";
            tbxConfigurationHost.Size = new System.Drawing.Size(189, 20);
            tbxConfigurationHost.TabIndex = 4;
            ttpConfiguration.SetToolTip(tbxConfigurationHost, "Naslov kjer teče Codeks: npr. http://localhost");
            tbxConfigurationHost.Validating += tbxConfigurationHost_Validating;
            // 
            // tbxConfigurationPort
            // 
            tbxConfigurationPort.Location = new System.Drawing.Point(145, 53);
            tbxConfigurationPort.Name = "tbxConfigurationPort";
            tbxConfigurationPort.Size = new System.Drawing.Size(189, 20);
            tbxConfigurationPort.TabIndex = 5;
            ttpConfiguration.SetToolTip(tbxConfigurationPort, "Vrata na katera je nastavljen Codeks. Npr. 9090");
            // 
            // tbxConfigurationUsername
            // 
            tbxConfigurationUsername.Location = new System.Drawing.Point(145, 79);
            tbxConfigurationUsername.Name = "tbxConfigurationUsername";
            tbxConfigurationUsername.Size = new System.Drawing.Size(189, 20);
            tbxConfigurationUsername.TabIndex = 6;
            ttpConfiguration.SetToolTip(tbxConfigurationUsername, "Uporabniško ime administratorja");
            // 
            // tbxConfigurationPassword
            // 
            tbxConfigurationPassword.Location = new System.Drawing.Point(145, 105);
            tbxConfigurationPassword.Name = "tbxConfigurationPassword";
            tbxConfigurationPassword.PasswordChar = '*';
            tbxConfigurationPassword.Size = new System.Drawing.Size(189, 20);
            tbxConfigurationPassword.TabIndex = 7;
            ttpConfiguration.SetToolTip(tbxConfigurationPassword, "Geslo administratorja");
            // 
            // btnConfirmConfiguration
            // 
            btnConfirmConfiguration.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnConfirmConfiguration.Location = new System.Drawing.Point(430, 330);
            btnConfirmConfiguration.Name = "btnConfirmConfiguration";
            btnConfirmConfiguration.Size = new System.Drawing.Size(116, 23);
            btnConfirmConfiguration.TabIndex = 11;
            btnConfirmConfiguration.Text = "OK";
            btnConfirmConfiguration.UseVisualStyleBackColor = true;
            btnConfirmConfiguration.Click += btnConfirmConfiguration_Click;
            // 
            // btnConfigurationExit
            // 
            btnConfigurationExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnConfigurationExit.Location = new System.Drawing.Point(572, 330);
            btnConfigurationExit.Name = "btnConfigurationExit";
            btnConfigurationExit.Size = new System.Drawing.Size(114, 23);
            btnConfigurationExit.TabIndex = 13;
            btnConfigurationExit.Text = "&Prekliči";
            btnConfigurationExit.UseVisualStyleBackColor = true;
            // 
            // lblUserShowingTime
            // 
            lblUserShowingTime.AutoSize = true;
            lblUserShowingTime.Location = new System.Drawing.Point(6, 52);
            lblUserShowingTime.Name = "lblUserShowingTime";
            lblUserShowingTime.Size = new System.Drawing.Size(118, 13);
            lblUserShowingTime.TabIndex = 12;
            lblUserShowingTime.Text = "Čas prikaza uporabnika";
            // 
            // nudUserShowingTime
            // 
            nudUserShowingTime.Location = new System.Drawing.Point(139, 50);
            nudUserShowingTime.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            nudUserShowingTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudUserShowingTime.Name = "nudUserShowingTime";
            nudUserShowingTime.Size = new System.Drawing.Size(81, 20);
            nudUserShowingTime.TabIndex = 9;
            nudUserShowingTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // lblReaderSeconds
            // 
            lblReaderSeconds.AutoSize = true;
            lblReaderSeconds.Location = new System.Drawing.Point(226, 52);
            lblReaderSeconds.Name = "lblReaderSeconds";
            lblReaderSeconds.Size = new System.Drawing.Size(42, 13);
            lblReaderSeconds.TabIndex = 14;
            lblReaderSeconds.Text = "sekund";
            // 
            // lblExitCode
            // 
            lblExitCode.AutoSize = true;
            lblExitCode.Location = new System.Drawing.Point(6, 79);
            lblExitCode.Name = "lblExitCode";
            lblExitCode.Size = new System.Drawing.Size(74, 13);
            lblExitCode.TabIndex = 15;
            lblExitCode.Text = "Koda za izhod";
            // 
            // tbxExitCode
            // 
            tbxExitCode.Location = new System.Drawing.Point(139, 76);
            tbxExitCode.Name = "tbxExitCode";
            tbxExitCode.Size = new System.Drawing.Size(189, 20);
            tbxExitCode.TabIndex = 16;
            // 
            // chbForSmallerScreen
            // 
            chbForSmallerScreen.AutoSize = true;
            chbForSmallerScreen.Location = new System.Drawing.Point(139, 134);
            chbForSmallerScreen.Name = "chbForSmallerScreen";
            chbForSmallerScreen.Size = new System.Drawing.Size(153, 17);
            chbForSmallerScreen.TabIndex = 18;
            chbForSmallerScreen.Text = "Prikaz na manjšem zaslonu";
            chbForSmallerScreen.UseVisualStyleBackColor = true;
            // 
            // cboReaderType
            // 
            cboReaderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboReaderType.FormattingEnabled = true;
            cboReaderType.Location = new System.Drawing.Point(139, 23);
            cboReaderType.Name = "cboReaderType";
            cboReaderType.Size = new System.Drawing.Size(189, 21);
            cboReaderType.TabIndex = 19;
            cboReaderType.SelectedValueChanged += cboReaderType_SelectedValueChanged;
            // 
            // lblReaderType
            // 
            lblReaderType.AutoSize = true;
            lblReaderType.Location = new System.Drawing.Point(6, 26);
            lblReaderType.Name = "lblReaderType";
            lblReaderType.Size = new System.Drawing.Size(64, 13);
            lblReaderType.TabIndex = 20;
            lblReaderType.Text = "Tip čitalnika";
            // 
            // cbbReaderPort
            // 
            cbbReaderPort.FormattingEnabled = true;
            cbbReaderPort.Location = new System.Drawing.Point(139, 50);
            cbbReaderPort.Name = "cbbReaderPort";
            cbbReaderPort.Size = new System.Drawing.Size(189, 21);
            cbbReaderPort.TabIndex = 22;
            // 
            // lblReaderPort
            // 
            lblReaderPort.AutoSize = true;
            lblReaderPort.Location = new System.Drawing.Point(8, 53);
            lblReaderPort.Name = "lblReaderPort";
            lblReaderPort.Size = new System.Drawing.Size(114, 13);
            lblReaderPort.TabIndex = 23;
            lblReaderPort.Text = "Controller IP/COM port";
            // 
            // lblTCPPort
            // 
            lblTCPPort.AutoSize = true;
            lblTCPPort.Location = new System.Drawing.Point(6, 105);
            lblTCPPort.Name = "lblTCPPort";
            lblTCPPort.Size = new System.Drawing.Size(49, 13);
            lblTCPPort.TabIndex = 25;
            lblTCPPort.Text = "TCP port";
            // 
            // nudTCPPort
            // 
            nudTCPPort.Location = new System.Drawing.Point(139, 103);
            nudTCPPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudTCPPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTCPPort.Name = "nudTCPPort";
            nudTCPPort.Size = new System.Drawing.Size(75, 20);
            nudTCPPort.TabIndex = 24;
            nudTCPPort.Value = new decimal(new int[] { 1001, 0, 0, 0 });
            // 
            // chbDirectNetCtrl
            // 
            chbDirectNetCtrl.AutoSize = true;
            chbDirectNetCtrl.Location = new System.Drawing.Point(139, 129);
            chbDirectNetCtrl.Name = "chbDirectNetCtrl";
            chbDirectNetCtrl.Size = new System.Drawing.Size(135, 17);
            chbDirectNetCtrl.TabIndex = 26;
            chbDirectNetCtrl.Text = "Kontroler s svojo mrežo";
            chbDirectNetCtrl.UseVisualStyleBackColor = true;
            // 
            // lblControllerAddress
            // 
            lblControllerAddress.AutoSize = true;
            lblControllerAddress.Location = new System.Drawing.Point(6, 79);
            lblControllerAddress.Name = "lblControllerAddress";
            lblControllerAddress.Size = new System.Drawing.Size(92, 13);
            lblControllerAddress.TabIndex = 28;
            lblControllerAddress.Text = "Controller Address";
            // 
            // nudControlerAddress
            // 
            nudControlerAddress.Location = new System.Drawing.Point(139, 77);
            nudControlerAddress.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            nudControlerAddress.Name = "nudControlerAddress";
            nudControlerAddress.Size = new System.Drawing.Size(75, 20);
            nudControlerAddress.TabIndex = 27;
            nudControlerAddress.Value = new decimal(new int[] { 255, 0, 0, 0 });
            // 
            // lblScreenSelection
            // 
            lblScreenSelection.AutoSize = true;
            lblScreenSelection.Location = new System.Drawing.Point(8, 106);
            lblScreenSelection.Name = "lblScreenSelection";
            lblScreenSelection.Size = new System.Drawing.Size(84, 13);
            lblScreenSelection.TabIndex = 29;
            lblScreenSelection.Text = "Zaslon za prikaz";
            // 
            // cbbScreenSelection
            // 
            cbbScreenSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbScreenSelection.FormattingEnabled = true;
            cbbScreenSelection.Location = new System.Drawing.Point(139, 103);
            cbbScreenSelection.Name = "cbbScreenSelection";
            cbbScreenSelection.Size = new System.Drawing.Size(189, 21);
            cbbScreenSelection.TabIndex = 30;
            // 
            // lblLanguage
            // 
            lblLanguage.AutoSize = true;
            lblLanguage.Location = new System.Drawing.Point(6, 26);
            lblLanguage.Name = "lblLanguage";
            lblLanguage.Size = new System.Drawing.Size(31, 13);
            lblLanguage.TabIndex = 31;
            lblLanguage.Text = "Jezik";
            // 
            // cbbLanguage
            // 
            cbbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbLanguage.FormattingEnabled = true;
            cbbLanguage.Items.AddRange(new object[] { "English", "Slovenski", "Hrvatski", "Srpski" });
            cbbLanguage.Location = new System.Drawing.Point(139, 23);
            cbbLanguage.Name = "cbbLanguage";
            cbbLanguage.Size = new System.Drawing.Size(189, 21);
            cbbLanguage.TabIndex = 32;
            // 
            // gbxConnectionDetails
            // 
            gbxConnectionDetails.Controls.Add(lblConfigurationHost);
            gbxConnectionDetails.Controls.Add(lblConfigurationPort);
            gbxConnectionDetails.Controls.Add(lblConfigurationUsername);
            gbxConnectionDetails.Controls.Add(lblConfigurationPassword);
            gbxConnectionDetails.Controls.Add(tbxConfigurationHost);
            gbxConnectionDetails.Controls.Add(tbxConfigurationPort);
            gbxConnectionDetails.Controls.Add(tbxConfigurationUsername);
            gbxConnectionDetails.Controls.Add(tbxConfigurationPassword);
            gbxConnectionDetails.Location = new System.Drawing.Point(12, 12);
            gbxConnectionDetails.Name = "gbxConnectionDetails";
            gbxConnectionDetails.Size = new System.Drawing.Size(345, 151);
            gbxConnectionDetails.TabIndex = 33;
            gbxConnectionDetails.TabStop = false;
            gbxConnectionDetails.Text = "Nastavitve povezave";
            // 
            // gbxProgramSettings
            // 
            gbxProgramSettings.Controls.Add(lblPixels);
            gbxProgramSettings.Controls.Add(nudFontSize);
            gbxProgramSettings.Controls.Add(lblFontSize);
            gbxProgramSettings.Controls.Add(cbAlternativeAction);
            gbxProgramSettings.Controls.Add(lblAlternateAction);
            gbxProgramSettings.Controls.Add(lblLanguage);
            gbxProgramSettings.Controls.Add(lblUserShowingTime);
            gbxProgramSettings.Controls.Add(cbbLanguage);
            gbxProgramSettings.Controls.Add(nudUserShowingTime);
            gbxProgramSettings.Controls.Add(lblReaderSeconds);
            gbxProgramSettings.Controls.Add(cbbScreenSelection);
            gbxProgramSettings.Controls.Add(lblExitCode);
            gbxProgramSettings.Controls.Add(lblScreenSelection);
            gbxProgramSettings.Controls.Add(tbxExitCode);
            gbxProgramSettings.Controls.Add(chbForSmallerScreen);
            gbxProgramSettings.Location = new System.Drawing.Point(372, 12);
            gbxProgramSettings.Name = "gbxProgramSettings";
            gbxProgramSettings.Size = new System.Drawing.Size(354, 223);
            gbxProgramSettings.TabIndex = 34;
            gbxProgramSettings.TabStop = false;
            gbxProgramSettings.Text = "Programske nastavitve";
            // 
            // lblPixels
            // 
            lblPixels.AutoSize = true;
            lblPixels.Location = new System.Drawing.Point(226, 188);
            lblPixels.Name = "lblPixels";
            lblPixels.Size = new System.Drawing.Size(18, 13);
            lblPixels.TabIndex = 37;
            lblPixels.Text = "px";
            lblPixels.Visible = false;
            // 
            // nudFontSize
            // 
            nudFontSize.Location = new System.Drawing.Point(139, 186);
            nudFontSize.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            nudFontSize.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            nudFontSize.Name = "nudFontSize";
            nudFontSize.Size = new System.Drawing.Size(81, 20);
            nudFontSize.TabIndex = 36;
            nudFontSize.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudFontSize.Visible = false;
            // 
            // lblFontSize
            // 
            lblFontSize.AutoSize = true;
            lblFontSize.Location = new System.Drawing.Point(8, 188);
            lblFontSize.Name = "lblFontSize";
            lblFontSize.Size = new System.Drawing.Size(78, 13);
            lblFontSize.TabIndex = 35;
            lblFontSize.Text = "Velikost pisave";
            lblFontSize.Visible = false;
            // 
            // cbAlternativeAction
            // 
            cbAlternativeAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbAlternativeAction.FormattingEnabled = true;
            cbAlternativeAction.Location = new System.Drawing.Point(139, 157);
            cbAlternativeAction.Name = "cbAlternativeAction";
            cbAlternativeAction.Size = new System.Drawing.Size(189, 21);
            cbAlternativeAction.TabIndex = 34;
            // 
            // lblAlternateAction
            // 
            lblAlternateAction.AutoSize = true;
            lblAlternateAction.Location = new System.Drawing.Point(8, 160);
            lblAlternateAction.Name = "lblAlternateAction";
            lblAlternateAction.Size = new System.Drawing.Size(94, 13);
            lblAlternateAction.TabIndex = 33;
            lblAlternateAction.Text = "Alternativna akcija";
            // 
            // gbxControllerSettings
            // 
            gbxControllerSettings.Controls.Add(lblReaderType);
            gbxControllerSettings.Controls.Add(cboReaderType);
            gbxControllerSettings.Controls.Add(lblReaderPort);
            gbxControllerSettings.Controls.Add(lblControllerAddress);
            gbxControllerSettings.Controls.Add(cbbReaderPort);
            gbxControllerSettings.Controls.Add(nudControlerAddress);
            gbxControllerSettings.Controls.Add(nudTCPPort);
            gbxControllerSettings.Controls.Add(chbDirectNetCtrl);
            gbxControllerSettings.Controls.Add(lblTCPPort);
            gbxControllerSettings.Location = new System.Drawing.Point(14, 169);
            gbxControllerSettings.Name = "gbxControllerSettings";
            gbxControllerSettings.Size = new System.Drawing.Size(343, 154);
            gbxControllerSettings.TabIndex = 35;
            gbxControllerSettings.TabStop = false;
            gbxControllerSettings.Text = "Kontroler";
            // 
            // FrmConfiguration
            // 
            AcceptButton = btnConfirmConfiguration;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(748, 363);
            Controls.Add(gbxControllerSettings);
            Controls.Add(gbxProgramSettings);
            Controls.Add(gbxConnectionDetails);
            Controls.Add(btnConfigurationExit);
            Controls.Add(btnConfirmConfiguration);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "FrmConfiguration";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Konfiguracija";
            Load += Configuration_Load;
            Shown += Configuration_Shown;
            ((System.ComponentModel.ISupportInitialize)nudUserShowingTime).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTCPPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudControlerAddress).EndInit();
            gbxConnectionDetails.ResumeLayout(false);
            gbxConnectionDetails.PerformLayout();
            gbxProgramSettings.ResumeLayout(false);
            gbxProgramSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudFontSize).EndInit();
            gbxControllerSettings.ResumeLayout(false);
            gbxControllerSettings.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
