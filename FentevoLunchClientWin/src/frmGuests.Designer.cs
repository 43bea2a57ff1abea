namespace Fentevo.Lunch.Client.Win
{
    partial class frmGuests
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
            pnlGuests = new Panel();
            tmrGuest = new System.Windows.Forms.Timer(components);
            SuspendLayout();
            // 
            // pnlGuests
            // 
            pnlGuests.AutoScroll = true;
            pnlGuests.BackColor = Color.FromArgb(150, 150, 150);
            pnlGuests.Dock = DockStyle.Fill;
            pnlGuests.Location = new Point(0, 0);
            pnlGuests.Name = "pnlGuests";
            pnlGuests.Size = new Size(500, 700);
            pnlGuests.TabIndex = 0;
            // 
            // tmrGuest
            // 
            tmrGuest.Interval = 1000;
            tmrGuest.Tick += tmrGuest_Tick;
            // 
            // frmGuests
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(500, 700);
            Controls.Add(pnlGuests);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmGuests";
            StartPosition = FormStartPosition.Manual;
            Text = "frmGuests";
            Load += frmGuests_Load;
            ResumeLayout(false);
        }

        private Panel pnlGuests;
        private System.Windows.Forms.Timer tmrGuest;
    }
}
