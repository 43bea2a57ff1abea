namespace Fentevo.Lunch.Client.Win
{
    partial class Login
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
            this.lblApplicationType = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.cbbStartupType = new System.Windows.Forms.ComboBox();
            this.cbbLocation = new System.Windows.Forms.ComboBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ptbImage = new System.Windows.Forms.PictureBox();
            this.chbAutomaticLogin = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblApplicationType
            // 
            this.lblApplicationType.AutoSize = true;
            this.lblApplicationType.Location = new System.Drawing.Point(132, 37);
            this.lblApplicationType.Name = "lblApplicationType";
            this.lblApplicationType.Size = new System.Drawing.Size(73, 13);
            this.lblApplicationType.TabIndex = 0;
            this.lblApplicationType.Text = "Način zagona";
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(142, 71);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(47, 13);
            this.lblLocation.TabIndex = 1;
            this.lblLocation.Text = "Lokacija";
            // 
            // cbbStartupType
            // 
            this.cbbStartupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStartupType.FormattingEnabled = true;
            this.cbbStartupType.Items.AddRange(new object[] {
            "Uporabnik",
            "Kuhar",
            "Kuhar in uporabnik"});
            this.cbbStartupType.Location = new System.Drawing.Point(211, 34);
            this.cbbStartupType.Name = "cbbStartupType";
            this.cbbStartupType.Size = new System.Drawing.Size(144, 21);
            this.cbbStartupType.TabIndex = 2;
            // 
            // cbbLocation
            // 
            this.cbbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLocation.FormattingEnabled = true;
            this.cbbLocation.Location = new System.Drawing.Point(211, 68);
            this.cbbLocation.Name = "cbbLocation";
            this.cbbLocation.Size = new System.Drawing.Size(144, 21);
            this.cbbLocation.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnLogin.Location = new System.Drawing.Point(116, 129);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "OK";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(211, 129);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Prekliči";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ptbImage
            // 
            this.ptbImage.Image = global::Fentevo.Lunch.Client.Win.Properties.Resources.logo;
            this.ptbImage.Location = new System.Drawing.Point(47, 36);
            this.ptbImage.Name = "ptbImage";
            this.ptbImage.Size = new System.Drawing.Size(50, 48);
            this.ptbImage.TabIndex = 6;
            this.ptbImage.TabStop = false;
            // 
            // chbAutomaticLogin
            // 
            this.chbAutomaticLogin.AutoSize = true;
            this.chbAutomaticLogin.Location = new System.Drawing.Point(212, 102);
            this.chbAutomaticLogin.Name = "chbAutomaticLogin";
            this.chbAutomaticLogin.Size = new System.Drawing.Size(116, 17);
            this.chbAutomaticLogin.TabIndex = 7;
            this.chbAutomaticLogin.Text = "Avtomatska prijava";
            this.chbAutomaticLogin.UseVisualStyleBackColor = true;
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 163);
            this.Controls.Add(this.chbAutomaticLogin);
            this.Controls.Add(this.ptbImage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.cbbLocation);
            this.Controls.Add(this.cbbStartupType);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.lblApplicationType);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prijava";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Login_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ptbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblApplicationType;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.ComboBox cbbStartupType;
        private System.Windows.Forms.ComboBox cbbLocation;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox ptbImage;
        private System.Windows.Forms.CheckBox chbAutomaticLogin;
    }
}
