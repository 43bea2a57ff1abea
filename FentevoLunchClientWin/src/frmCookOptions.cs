/*
 * Shows a borderless menu of two translated options, each a dark label filling its own panel
 * inside pnlCookOptions. Clicking one stores its 1-based position in cookSelectedOption and sets
 * DialogResult to OK. A timer started on load closes the form once five seconds pass without a
 * choice.
 */
using Fentevo.Domain;
using Fentevo.FentevoLib.Translations;
using Fentevo.Lunch.Client.Win.AppLogic;

namespace Fentevo.Lunch.Client.Win
{
    public partial class frmCookOptions : Form
    {
        public int cookSelectedOption;
        public string language = "en";

        /// <summary>
        /// Set when the form loads; the tick handler measures the five seconds from this moment.
        /// </summary>
        public DateTime CookOptionsFormClose = DateTime.MinValue;

        public frmCookOptions()
        {
            InitializeComponent();
        }

        private void frmCookOptions_Load(object sender, EventArgs e)
        {
            this.Activate();
            CookOptionsFormClose = DateTime.Now;
            // The designer sets no Interval, so this timer ticks at the Windows Forms default of
            // 100 ms.
            tmrCookOptions.Start();

            // The order here fixes the Tag numbers given below: 1 is the served-lunch change and 2
            // is Close. The language field must be set before the form loads.
            string[] menuOptions = { TranslationManager.Translate("lunch_change_served_lunch", "Change served lunch", language),
                                     TranslationManager.Translate("mm_close", "Close", language) };

            // potrebna visina label elementov
            int lblHeight = (pnlCookOptions.Height - (2 * Configuration.panelPadding)) / menuOptions.Length;

            // Each panel starts one row height plus one padding below the previous one, so the two
            // rows end at 2 * lblHeight + padding, inside the panel.
            int top = 0;

            pnlCookOptions.Controls.Clear();

            int opIndex = 1;
            foreach (string s in menuOptions)
            {
                Panel pnl = new()
                {
                    Height = lblHeight,
                    Width = pnlCookOptions.Width,
                    Top = top
                };

                top = top + pnl.Height + Configuration.panelPadding;

                Label lbl = new()
                {
                    Text = s,
                    Tag = opIndex++,
                    Dock = DockStyle.Fill,
                    BackColor = Color.FromArgb(40, 40, 40),
                    ForeColor = Color.White,
                    TextAlign = ContentAlignment.MiddleCenter
                };

                lbl.Font = new Font(lbl.Font.FontFamily, Configuration.menuOptionFont);

                lbl.Click += CookOption_Click;

                pnl.Controls.Add(lbl);

                pnlCookOptions.Controls.Add(pnl);
            }
        }

        private void CookOption_Click(object? sender, EventArgs e)
        {
            var button = (Label)sender!;

            // Tag holds the boxed int taken from opIndex, so this turns it into text and parses it
            // back into cookSelectedOption.
            _ = int.TryParse(button.Tag!.ToString(), out cookSelectedOption);
            // Both options return OK; the caller tells them apart only by cookSelectedOption.
            DialogResult = DialogResult.OK;
        }

        public void CancelOnTimeout()
        {
            DialogResult = DialogResult.Cancel;
        }

        private void tmrCookOptions_Tick(object sender, EventArgs e)
        {
            TimeSpan timeFromLastKeyboardClick = DateTime.Now - CookOptionsFormClose;

            // Closes once 5 whole seconds have passed since load, and stops. At 5 s elapsed, val
            // is -1.
            int val = 4 - (int)timeFromLastKeyboardClick.TotalSeconds;

            if (val < 0)
            {
                tmrCookOptions.Stop();
                Close();
            }
        }
    }
}
