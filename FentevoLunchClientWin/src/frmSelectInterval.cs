/*
 * Shows a borderless dialog with one clickable label for each lunch interval. It cancels itself
 * about five seconds after loading. LoadIntervals must be called first to build the options. A
 * click stores the chosen interval Id in selectedInterval and sets OK; the timer or
 * CancelOnTimeout sets Cancel instead. Every exit hides the form rather than closing it, so the
 * same instance can be loaded and shown again.
 */
using Fentevo.Domain;
using Fentevo.FentevoLib.Logger;
using Fentevo.Lunch.Client.Win.AppLogic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Fentevo.Lunch.Client.Win
{
    public partial class frmSelectInterval : Form
    {
        static IMessageLog log = MessageLogFactory.GetMessageLogger(typeof(frmSelectInterval));
        /// <summary>
        /// Holds the time the form loaded, despite its name; the timer measures elapsed time from
        /// it.
        /// </summary>
        private DateTime SelectIntervalFormClose = DateTime.MinValue;
        public List<Interval> intervals;
        /// <summary>
        /// Holds the parsed Id of the clicked interval, or 0 if the tag does not parse.
        /// </summary>
        public int selectedInterval;

        public frmSelectInterval()
        {
            this.InitializeComponent();
        }

        public void LoadIntervals(List<Interval> availibleIntervals)
        {
            this.intervals = availibleIntervals;
            int intervalCount = this.intervals.Count;
            // Splits the panel height evenly after subtracting the gaps between rows. For example,
            // a 400-pixel panel, three intervals and a padding of 10 give (400 - 20) / 3 = 126,
            // with tops at 0, 136 and 272. The list must not be empty, because a count of zero
            // would divide by zero.
            int panelHeight = (this.pnlUserIntervalOptions.Height - (intervalCount - 1) * Configuration.panelPadding) / intervalCount;
            int top = 0;
            // Options from any earlier load are disposed and removed first, so reopening the form
            // never stacks old buttons.
            foreach (Control old in this.pnlUserIntervalOptions.Controls.Cast<Control>().ToList())
                old.Dispose();
            this.pnlUserIntervalOptions.Controls.Clear();
            foreach (Interval current in this.intervals)
            {
                Panel panel = new Panel();
                panel.Height = panelHeight;
                panel.Width = this.pnlUserIntervalOptions.Width;
                panel.Top = top;
                top += panel.Height + Configuration.panelPadding;
                Label label = new Label();
                label.Text = current.Name;
                // The interval Id is kept in the label's Tag, and the click handler reads it back
                // from there.
                label.Tag = current.Id;
                label.Dock = DockStyle.Fill;
                label.Font = new Font(label.Font.FontFamily, Configuration.menuOptionFont);
                label.BackColor = Color.FromArgb(40, 40, 40);
                label.ForeColor = Color.White;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Click += this.IntervalLabel_Click;
                panel.Controls.Add(label);
                this.pnlUserIntervalOptions.Controls.Add(panel);
            }
        }

        private void IntervalLabel_Click(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            // The Id is read back from the Tag as text; if parsing fails, TryParse sets
            // selectedInterval to 0.
            int.TryParse(label.Tag.ToString(), out this.selectedInterval);
            base.DialogResult = DialogResult.OK;
            base.Hide();
        }

        public void CancelOnTimeout()
        {
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.logINFO, "frmSelectInterval_OUT - Cancel On Timeout", "");
            base.DialogResult = DialogResult.Cancel;
            base.Hide();
        }

        /// <summary>
        /// Runs every 1000 ms, as set in the designer. It counts from the time the form loaded and
        /// hides the form once more than 4 seconds have passed, then stops until the next load.
        /// </summary>
        private void tmrSelectInterval_Tick(object sender, EventArgs e)
        {
            TimeSpan timeSpan = DateTime.Now - this.SelectIntervalFormClose;
            // Whole seconds are truncated, so 4.9 s gives 0 and the form stays, while 5.2 s gives
            // -1 and it is hidden. With 1000 ms ticks, the form closes about five seconds after it
            // loads.
            int remaining = 4 - (int)timeSpan.TotalSeconds;
            if (remaining < 0)
            {
                this.tmrSelectInterval.Stop();
                log.LogMessage(Fentevo.FentevoLib.Logger.Message.logINFO, "frmSelectInterval_OUT - Elapsed", "");
                base.DialogResult = DialogResult.Cancel;
                base.Hide();
            }
        }

        private void frmSelectInterval_Load(object sender, EventArgs e)
        {
            base.Activate();
            log.LogMessage(Fentevo.FentevoLib.Logger.Message.logINFO, "frmSelectInterval_IN", "");
            // Resets the start time and starts the timer, so the countdown begins from this load.
            this.SelectIntervalFormClose = DateTime.Now;
            this.tmrSelectInterval.Start();
        }
    }
}
