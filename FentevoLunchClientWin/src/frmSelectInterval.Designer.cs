namespace Fentevo.Lunch.Client.Win
{
    partial class frmSelectInterval
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlUserIntervalOptions;
        private System.Windows.Forms.Timer tmrSelectInterval;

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
            this.pnlUserIntervalOptions = new System.Windows.Forms.Panel();
            this.tmrSelectInterval = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pnlUserIntervalOptions
            // 
            this.pnlUserIntervalOptions.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.pnlUserIntervalOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlUserIntervalOptions.Location = new System.Drawing.Point(0, 0);
            this.pnlUserIntervalOptions.Name = "pnlUserIntervalOptions";
            this.pnlUserIntervalOptions.Size = new System.Drawing.Size(400, 400);
            this.pnlUserIntervalOptions.TabIndex = 0;
            // 
            // tmrSelectInterval
            // 
            this.tmrSelectInterval.Interval = 1000;
            this.tmrSelectInterval.Tick += new System.EventHandler(this.tmrSelectInterval_Tick);
            // 
            // frmSelectInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 400);
            this.Controls.Add(this.pnlUserIntervalOptions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectInterval";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Izberite interval";
            this.Load += new System.EventHandler(this.frmSelectInterval_Load);
            this.ResumeLayout(false);
        }
    }
}
