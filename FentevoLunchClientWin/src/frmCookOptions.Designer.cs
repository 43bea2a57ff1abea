namespace Fentevo.Lunch.Client.Win
{
    partial class frmCookOptions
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
            components = new System.ComponentModel.Container();
            pnlCookOptions = new Panel();
            tmrCookOptions = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // pnlCookOptions
            // 
            pnlCookOptions.BackColor = Color.FromArgb(150, 150, 150);
            pnlCookOptions.Dock = DockStyle.Fill;
            pnlCookOptions.Location = new Point(0, 0);
            pnlCookOptions.Name = "pnlCookOptions";
            pnlCookOptions.Size = new Size(464, 520);
            pnlCookOptions.TabIndex = 0;
            // 
            // tmrCookOptions
            // 
            tmrCookOptions.Tick += tmrCookOptions_Tick;
            // 
            // frmCookOptions
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(464, 520);
            Controls.Add(pnlCookOptions);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCookOptions";
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Text = "frmCookOptions";
            Load += frmCookOptions_Load;
            ResumeLayout(false);
        }

        private Panel pnlCookOptions;
        private System.Windows.Forms.Timer tmrCookOptions;
    }
}
