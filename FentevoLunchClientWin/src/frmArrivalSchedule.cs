/*
 * Shows a borderless form that fills its panel with one dark, clickable label per lunch schedule,
 * stacked in equal-height rows. LoadSchedules builds the rows from the given list. A click stores
 * that schedule's Id in selectedSchedule, sets DialogResult to OK and hides the form, while
 * CancelOnTimeout ends it with Cancel. Hiding rather than closing lets the caller still read
 * selectedSchedule.
 */
using Fentevo.Domain.Lunch;
using Fentevo.Lunch.Client.Win.AppLogic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fentevo.Lunch.Client.Win
{
    public class frmArrivalSchedule : Form
    {
        List<LunchSchedule> schedules;
        /// <summary>
        /// Holds the Id parsed from the clicked label's Tag and is meaningful only when
        /// DialogResult is OK.
        /// </summary>
        public int selectedSchedule;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlArrivalSchedules;

        public frmArrivalSchedule()
        {
            InitializeComponent();
        }

        public void LoadSchedules(List<LunchSchedule> availibleSchedules)
        {
            schedules = availibleSchedules;
            var count = schedules.Count;
            // Splits the panel height among the rows after taking out the gaps between them, using
            // integer division; for example 500 pixels, three schedules and a padding of 10 give
            // (500 - 20) / 3 = 160 per row.
            var height = ((pnlArrivalSchedules.Height - ((count - 1) * Configuration.panelPadding)) / count);
            var locationTop = 0;
            // Disposes and clears earlier buttons so a repeated load does not stack a second set.
            foreach (Control old in this.pnlArrivalSchedules.Controls.Cast<Control>().ToList())
                old.Dispose();
            this.pnlArrivalSchedules.Controls.Clear();
            foreach (var schedule in schedules)
            {
                Panel panelObject = new Panel();
                panelObject.Height = height;
                panelObject.Width = pnlArrivalSchedules.Width;
                panelObject.Top = locationTop;
                // Moves down by row height plus padding, so with the numbers above the rows start
                // at 0, 170 and 340.
                locationTop += panelObject.Height + Configuration.panelPadding;

                Label lblArrivalSchedule = new Label();
                lblArrivalSchedule.Text = schedule.toTimeString();
                // The Id is carried in Tag and read back by ScheduleLabel_Click.
                lblArrivalSchedule.Tag = schedule.Id;
                lblArrivalSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
                lblArrivalSchedule.Font = new Font(lblArrivalSchedule.Font.FontFamily, Configuration.menuOptionFont);
                lblArrivalSchedule.BackColor = Color.FromArgb(40, 40, 40);
                lblArrivalSchedule.ForeColor = Color.White;
                lblArrivalSchedule.TextAlign = ContentAlignment.MiddleCenter;
                lblArrivalSchedule.Click += new System.EventHandler(ScheduleLabel_Click);

                panelObject.Controls.Add(lblArrivalSchedule);
                this.pnlArrivalSchedules.Controls.Add(panelObject);
            }
        }

        private void ScheduleLabel_Click(object sender, EventArgs e)
        {
            Label labelClicked = (Label)sender;
            // If the Tag text does not parse as an integer, TryParse sets selectedSchedule to 0.
            int.TryParse(labelClicked.Tag.ToString(), out selectedSchedule);
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }
        public void CancelOnTimeout()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }
        private void frmArrivalSchedule_Load(object sender, EventArgs e)
        {
            // Brings the borderless form to the foreground when it first loads.
            this.Activate();
        }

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
            this.pnlArrivalSchedules = new Panel();
            this.SuspendLayout();
            // 
            // pnlArrivalSchedules
            // 
            this.pnlArrivalSchedules.Dock = DockStyle.Fill;
            this.pnlArrivalSchedules.Location = new Point(0, 0);
            this.pnlArrivalSchedules.Name = "pnlArrivalSchedules";
            this.pnlArrivalSchedules.Size = new Size(350, 500);
            this.pnlArrivalSchedules.TabIndex = 0;
            // 
            // frmArrivalSchedule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(150, 150, 150);
            this.ClientSize = new System.Drawing.Size(350, 500);
            this.Controls.Add(this.pnlArrivalSchedules);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmArrivalSchedule";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmArrivalSchedule";
            this.Load += new System.EventHandler(this.frmArrivalSchedule_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
