/*
 * Runs a borderless pop-up that shows one clickable panel per lunch menu and reports which one the
 * user picked. LoadMenus rebuilds the panels and highlights the menu whose Id equals
 * currentSelectedLunchMenu. Clicking a menu's title or description puts that menu's Id in
 * selectedLunchMenu and sets DialogResult to OK. Load records the start time and starts a
 * one-second timer. If no menu is clicked, the timer later sets DialogResult to Cancel and hides
 * the form, and CancelOnTimeout lets a caller cancel from outside.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

using Fentevo.Domain.Lunch;
using Fentevo.Lunch.Client.Win.AppLogic;
using System;
using System.Collections.Generic;

namespace Fentevo.Lunch.Client.Win
{
    public partial class frmLunchChange : Form
    {
        #region Fields

        public List<LunchMenu> menus;
        public int selectedLunchMenu;
        public int currentSelectedLunchMenu;
        /// <summary>
        /// Despite its name, this holds the time the form was loaded. The timer measures elapsed
        /// time from it.
        /// </summary>
        private DateTime LunchChangeFormClose = DateTime.MinValue;
        #endregion Fields
        #region Constructor

        public frmLunchChange()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region public functions
        public void LoadMenus(List<LunchMenu> listOfMenus)
        {
            int i = 0;
            menus = listOfMenus;
            var menuCount = menus.Count;
            // Splits the panel height evenly after reserving one padding gap between each pair of
            // menus. For example, with a height of 492, three menus and a padding of 6, each menu
            // gets (492 - 12) / 3 = 160. The list must hold at least one menu, since menuCount is
            // the divisor.
            var panelHeight = (this.pnlLunchMenus.Height - (menuCount - 1) * Configuration.panelPadding) / menuCount;
            if (menuCount > 1)
            {
                menus = menus.OrderBy(mns => mns.Title).ToList();
            }
            
            // The controls are copied to a list first, because disposing a child control removes
            // it from the collection being enumerated.
            foreach (Control old in pnlLunchMenus.Controls.Cast<Control>().ToList())
                old.Dispose();
            pnlLunchMenus.Controls.Clear();
            foreach (var menu in menus)
            {
                Panel p = new Panel();
                p.Height = panelHeight;
                p.Width = pnlLunchMenus.Width;
                p.Top = i;
                // i is the running top offset. With a height of 160 and a padding of 6, the panels
                // start at 0, 166 and 332.
                i = i + p.Height + Configuration.panelPadding;

                // The title takes a third of the panel and the description the rest, using integer
                // division: 160 / 3 = 53 and 53 * 2 = 106. Both labels carry the menu Id in Tag
                // for the click handler.
                Label lblTitle = new Label()
                {
                    Text = menu.Title,
                    Tag = menu.Id,
                    Width = p.Width,
                    Height = p.Height / 3,
                    Top = 0,
                    Padding = new Padding(10, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleCenter

                };
                lblTitle.Font = new Font(lblTitle.Font.FontFamily, Configuration.menuOptionFont);
                lblTitle.Click += LunchMenu_Click;
                Label lblDescription = new Label()
                {
                    Text = menu.LunchDesc,
                    Tag = menu.Id,
                    Height = p.Height / 3 * 2,
                    Width = p.Width,
                    Top = lblTitle.Height,
                    Padding = new Padding(10, 0, 0, 0),
                    TextAlign = ContentAlignment.MiddleCenter

                };
                lblDescription.Font = new Font(lblDescription.Font.FontFamily, Configuration.descriptionFontSize);
                lblDescription.Click += LunchMenu_Click;
                // Only the menu matching currentSelectedLunchMenu gets the highlight colour. All
                // others are drawn white on dark grey.
                if (menu.Id == this.currentSelectedLunchMenu)
                {
                    lblTitle.BackColor = Configuration.SelectedMenuColor;
                    lblDescription.BackColor = Configuration.SelectedMenuColor;

                    lblTitle.ForeColor = Color.Black;
                    lblDescription.ForeColor = Color.Black;
                }
                else
                {
                    lblTitle.BackColor = Color.FromArgb(40, 40, 40);
                    lblDescription.BackColor = Color.FromArgb(40, 40, 40);
                    lblTitle.ForeColor = Color.White;
                    lblDescription.ForeColor = Color.White;
                }
                p.Controls.Add(lblTitle);
                p.Controls.Add(lblDescription);
                pnlLunchMenus.Controls.Add(p);
            }
        }
        #endregion public functions

        #region private functions
        private void LunchMenu_Click(object sender, EventArgs e)
        {
            Label lbl = (Label)sender;
            // If the Tag cannot be parsed, TryParse sets selectedLunchMenu to 0. DialogResult is
            // set to OK either way.
            Int32.TryParse(lbl.Tag.ToString(), out selectedLunchMenu);
            this.DialogResult = DialogResult.OK;
        }

        public void CancelOnTimeout()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void LunchSelectionChangeTimer_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - LunchChangeFormClose;

            // The pop-up hides once more than 4 whole seconds have passed since loading, i.e.
            // about five seconds, and the timer stops until the next load.
            var remaining = 4 - (int)ts.TotalSeconds;
            if (remaining < 0)
            {
                this.tmrLunchSelectionChange.Stop();
                this.DialogResult = DialogResult.Cancel;
                this.Hide();
            }
        }
        #endregion private functions

        private void frmLunchChange_Load(object sender, EventArgs e)
        {
            this.Activate();
            LunchChangeFormClose = DateTime.Now;
            // The tick handler compares the current time with the timestamp set just above, so the
            // order of these two lines keeps the first tick measuring from this load.
            this.tmrLunchSelectionChange.Start();
        }
    }
}
