/*
 * Lists the guest meals handed in by the caller, one clickable name row per meal; LoadVisitorMeals
 * and LoadVisitors must be called before CreateLayout. Each row's name comes from the visitor
 * whose Id matches the meal's VisitorId. A click stores that meal's Id in registeredGuest, sets
 * DialogResult to OK and hides the form rather than closing it. The load timer or CancelOnTimeout
 * hide it with Cancel instead.
 */
using Fentevo.Domain.Lunch;
using Fentevo.FentevoLib.Translations;
using Fentevo.Lunch.Client.Win.AppLogic;
using System.Linq;

namespace Fentevo.Lunch.Client.Win
{
    public partial class frmGuests : Form
    {
        private static readonly FentevoLib.Logger.IMessageLog log = FentevoLib.Logger.MessageLogFactory.GetMessageLogger(typeof(frmGuests), "");

        public List<Domain.Lunch.LunchUserSelectedMeal> visitorMeals;
        public List<Domain.Visitor> visitors;
        /// <summary>
        /// Holds the chosen meal's Id, not a visitor Id.
        /// </summary>
        public int registeredGuest;

        private DateTime GuestFormClose = DateTime.MinValue;

        public frmGuests()
        {
            InitializeComponent();
        }

        public void LoadVisitorMeals(List<Domain.Lunch.LunchUserSelectedMeal> meals)
        {
            visitorMeals = meals;
        }

        public void LoadVisitors(List<Domain.Visitor> visitors)
        {
            this.visitors = visitors;
        }

        public void CreateLayout()
        {
            // Row height is counted from all meals, including ones skipped below for lack of a
            // visitor, so skipped meals leave empty space at the bottom.
            int lblCount = visitorMeals.Count;

            int lblHeight = 0;

            bool useSuitableSize = false;
            // Up to nine rows share the panel height minus the gaps between them. More rows use a
            // fixed 60 pixels and rely on the panel's AutoScroll.
            if (lblCount > 9)
            {
                lblHeight = 60;
                useSuitableSize = true;
            }
            else
            {
                lblHeight = (pnlGuests.Height - ((lblCount - 1) * Configuration.panelPadding)) / lblCount;
            }

            int top = 0;

            // The list snapshot is needed because disposing a control removes it from the
            // collection being walked.
            foreach (Control old in pnlGuests.Controls.Cast<Control>().ToList())
                old.Dispose();
            pnlGuests.Controls.Clear();

            foreach (var meal in visitorMeals)
            {
                // need the name of the guest
                var guest = visitors.FirstOrDefault(vst => vst.Id == meal.VisitorId);

                if (guest is null)
                {
                    // Meals without a matching visitor get no row, and top does not advance for
                    // them.
                    continue;
                }

                Panel pnl = new()
                {
                    Height = lblHeight,
                };

                if (useSuitableSize)
                {
                    // In the scrolling layout, rows leave 20 pixels free at the right of the
                    // panel.
                    pnl.Width = pnlGuests.Width - 20;
                    pnl.Left = 0;
                }
                else
                {
                    pnl.Width = pnlGuests.Width;
                }

                pnl.Top = top;

                top = top + pnl.Height + Configuration.panelPadding;

                Label lbl = new()
                {
                    Text = guest.Firstname + " " + guest.Lastname,
                    Tag = meal.Id,
                    Dock = DockStyle.Fill,
                    BackColor = Color.FromArgb(40, 40, 40),
                    ForeColor = Color.White,
                    TextAlign = ContentAlignment.MiddleCenter
                };

                lbl.Font = new Font(lbl.Font.FontFamily, Configuration.menuOptionFont);

                lbl.Click += Guestlabel_Click;

                pnl.Controls.Add(lbl);

                pnlGuests.Controls.Add(pnl);
            }
        }

        private void Guestlabel_Click(object sender, EventArgs e)
        {
            var button = (Label)sender;

            _ = int.TryParse(button.Tag.ToString(), out registeredGuest);
            DialogResult = DialogResult.OK;
            // Hide keeps the form and its rows alive; a later CreateLayout disposes the old rows
            // itself.
            Hide();
        }

        private void tmrGuest_Tick(object sender, EventArgs e)
        {
            TimeSpan timeFromLastKeyboardClick = DateTime.Now - GuestFormClose;

            // Hides once 5 whole seconds have passed since load, and stops until the next load.
            int val = 4 - (int)timeFromLastKeyboardClick.TotalSeconds;

            if (val < 0)
            {
                tmrGuest.Stop();
                // Cancel is set before hiding, so a caller reading DialogResult sees that no
                // choice was made.
                DialogResult = DialogResult.Cancel;
                this.Hide();
            }
        }

        private void frmGuests_Load(object sender, EventArgs e)
        {
            Activate();
            log.LogMessage(FentevoLib.Logger.Message.INFORMATION, "frmGuests_IN", "");

            GuestFormClose = DateTime.Now;
            tmrGuest.Start();
        }

        public void CancelOnTimeout()
        {
            log.LogMessage(FentevoLib.Logger.Message.INFORMATION, "frmGuests_OUT", "");
            DialogResult = DialogResult.Cancel;
            this.Hide();
        }
    }
}
