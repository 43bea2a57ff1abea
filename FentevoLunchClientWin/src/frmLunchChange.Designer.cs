namespace Fentevo.Lunch.Client.Win
{
    partial class frmLunchChange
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
            this.components = new System.ComponentModel.Container();
            this.pnlLunchMenus = new System.Windows.Forms.Panel();
            this.tmrLunchSelectionChange = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pnlLunchMenus
            // 
            this.pnlLunchMenus.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.pnlLunchMenus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLunchMenus.Location = new System.Drawing.Point(0, 0);
            this.pnlLunchMenus.Name = "pnlLunchMenus";
            this.pnlLunchMenus.Size = new System.Drawing.Size(395, 492);
            this.pnlLunchMenus.TabIndex = 0;
            // 
            // tmrLunchSelectionChange
            // 
            this.tmrLunchSelectionChange.Interval = 1000;
            this.tmrLunchSelectionChange.Tick += new System.EventHandler(this.LunchSelectionChangeTimer_Tick);
            // 
            // frmLunchChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 492);
            this.Controls.Add(this.pnlLunchMenus);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLunchChange";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmLunchChange";
            this.Load += new System.EventHandler(this.frmLunchChange_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlLunchMenus;
        private System.Windows.Forms.Timer tmrLunchSelectionChange;
    }
}
