/*
 * Sets the fonts, sizes and starting texts of the form's user and cook panels from the values in
 * AppLogic.Configuration, picking sizes by login mode and screen size, then empties all ten cook
 * order rows. SetUpCookAndUserPanels also calls timerMinutes_Tick at once so the cook clock label
 * is filled before the timer's first tick. It then fills the interval label through
 * UpdateOrSetUserCurrentInterval in User mode, or through setCurrentInterval in any other mode. It
 * reads dateShowingStart and dateShowingStop, so those must be set before it runs. The handlers
 * below pass clicks on: the user panel extends how long the current user stays shown, and clicks
 * on two cook labels go to the cook interval panel's own click handler.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.Net.NetworkInformation;
using log4net;
using Fentevo.Rest.Shared;
using Fentevo.Rest.Client.Win;
using Fentevo.CustomComponents;
using System.Runtime.CompilerServices;


namespace Fentevo.Lunch.Client.Win
{
    public partial class MainForm : Form{
        /// <summary>
        /// Every font change builds a new Font that keeps the label's current family and sets only
        /// a new size and style, because a System.Drawing Font cannot be changed in place. Font
        /// sizes come from configuration, so a size of zero or less makes the Font constructor
        /// throw. The order of steps matters: fonts are set before timerMinutes_Tick and the
        /// interval setters write text, and row sizes are set before their texts are cleared.
        /// </summary>
        private void SetUpCookAndUserPanels()
        {
            lblUserSelectedInterval.Font = new Font(lblUserSelectedInterval.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
            // Day and month are joined without zero padding, so a period from 3 March to 9 March
            // shows as "3.3. - 9.3.". A period that crosses a year end shows no year, e.g. "29.12.
            // - 4.1.".
            lblSelectedPeriod.Text = dateShowingStart.Day.ToString() + "." + dateShowingStart.Month.ToString() + ". - " + dateShowingStop.Day.ToString() + "." + dateShowingStop.Month.ToString() + ".";
            lblSelectedPeriod.Font = new Font(lblSelectedPeriod.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);

            lblCurrentUser.Font = new Font(lblCurrentUser.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Bold);
            // The user timer label starts empty and gets text only from other code.
            lblCurrentUserTimer.Text = "";
            lblCurrentUserTimer.Font = new Font(lblCurrentUserTimer.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Bold);
            lblUserOrderedLunch.Font = new Font(lblUserOrderedLunch.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
            lblConfirmOrder.Font = new Font(lblConfirmOrder.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
            // The confirm order text goes through SetConfirmOrderText and is not set straight on
            // the label, so whatever that method does with the text also applies to the empty
            // start value.
            SetConfirmOrderText(string.Empty);
            lblExit.Font = new Font(lblExit.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);

            // Postavljanje veličina fontova za kuhara koji gleda narudžbe 
            if (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.UserAndCook)
            {
                // In UserAndCook mode the screen also shows the user panel, so the cook clock uses
                // menuOptionFont and the interval and guest labels use descriptionFontSize.
                lblCookTime.Font = new Font(lblCookTime.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                // The tick handler is called directly with null sender and args to fill the clock
                // now, so it must not read its arguments.
                timerMinutes_Tick(null, null);
                lblCookCurrentInterval.Font = new Font(lblCookCurrentInterval.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                lblCookGuests.Font = new Font(lblCookGuests.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
            }
            // Postavljanje veličina fontova za kuhara koji pripremi hranu
            else
            {
                // Any mode other than UserAndCook, User included, takes this branch: the clock
                // uses firstCookMenu and the interval and guest labels use menuOptionFont.
                lblCookTime.Font = new Font(lblCookTime.Font.FontFamily, AppLogic.Configuration.firstCookMenu, FontStyle.Regular);
                timerMinutes_Tick(null, null);
                lblCookCurrentInterval.Font = new Font(lblCookCurrentInterval.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                lblCookGuests.Font = new Font(lblCookGuests.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
            }

            // Namještanje labela za trenutni interval
            {
                // Only User mode uses the user's own interval; UserAndCook and every other mode
                // fill the cook interval label through setCurrentInterval.
                if (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.User)
                {
                    UpdateOrSetUserCurrentInterval();
                }
                else
                {
                    setCurrentInterval();
                }
            }

            // Each of the three cook labels gets half the panel height less 20 pixels, with
            // integer division: a 300 pixel panel gives 130, and a 301 pixel panel also gives 130.
            lblCookTime.Height = (pnlCookCurrentLunchInterval.Height / 2) - 20;
            lblCookCurrentInterval.Height = (pnlCookCurrentLunchInterval.Height / 2) - 20;
            lblCookGuests.Height = (pnlCookCurrentLunchInterval.Height / 2) - 20;

            {
                // With both panels on screen, all ten order rows share descriptionFontSize, with
                // menu titles in italic, so no row stands out.
                if (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.UserAndCook)
                {
                    lblCookUser1.Font = new Font(lblCookUser1.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice1.Font = new Font(lblCookUserPrice1.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle1.Font = new Font(lblCookMenuTitle1.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);
                    lblCookUser1MealDescription.Font = new Font(lblCookUser1MealDescription.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);

                    lblCookUser2.Font = new Font(lblCookUser2.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice2.Font = new Font(lblCookUserPrice2.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle2.Font = new Font(lblCookMenuTitle2.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser3.Font = new Font(lblCookUser3.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice3.Font = new Font(lblCookUserPrice3.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle3.Font = new Font(lblCookMenuTitle3.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser4.Font = new Font(lblCookUser4.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice4.Font = new Font(lblCookUserPrice4.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle4.Font = new Font(lblCookMenuTitle4.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser5.Font = new Font(lblCookUser5.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice5.Font = new Font(lblCookUserPrice5.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle5.Font = new Font(lblCookMenuTitle5.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser6.Font = new Font(lblCookUser6.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice6.Font = new Font(lblCookUserPrice6.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle6.Font = new Font(lblCookMenuTitle6.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser7.Font = new Font(lblCookUser7.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice7.Font = new Font(lblCookUserPrice7.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle7.Font = new Font(lblCookMenuTitle7.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser8.Font = new Font(lblCookUser8.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice8.Font = new Font(lblCookUserPrice8.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle8.Font = new Font(lblCookMenuTitle8.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser9.Font = new Font(lblCookUser9.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice9.Font = new Font(lblCookUserPrice9.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle9.Font = new Font(lblCookMenuTitle9.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                    lblCookUser10.Font = new Font(lblCookUser10.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookUserPrice10.Font = new Font(lblCookUserPrice10.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Regular);
                    lblCookMenuTitle10.Font = new Font(lblCookMenuTitle10.Font.FontFamily, AppLogic.Configuration.descriptionFontSize, FontStyle.Italic);

                }
                else
                {
                    // In the other modes row 1 is sized apart from rows 2 to 10. ForSmallerScreen
                    // picks firstCookMenuSmallScreen for its name, price and title. Note that the
                    // meal description swaps sizes: menuOptionFont on a small screen,
                    // firstCookMenuSmallScreen otherwise.
                    if (AppLogic.Configuration.ForSmallerScreen)
                    {
                        lblCookUser1.Font = new Font(lblCookUser1.Font.FontFamily, AppLogic.Configuration.firstCookMenuSmallScreen, FontStyle.Regular);
                        lblCookUserPrice1.Font = new Font(lblCookUserPrice1.Font.FontFamily, AppLogic.Configuration.firstCookMenuSmallScreen, FontStyle.Regular);
                        lblCookMenuTitle1.Font = new Font(lblCookMenuTitle1.Font.FontFamily, AppLogic.Configuration.firstCookMenuSmallScreen, FontStyle.Italic);
                        lblCookUser1MealDescription.Font = new Font(lblCookUser1MealDescription.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    }
                    else
                    {
                        lblCookUser1.Font = new Font(lblCookUser1.Font.FontFamily, AppLogic.Configuration.firstCookMenu, FontStyle.Regular);
                        lblCookUserPrice1.Font = new Font(lblCookUserPrice1.Font.FontFamily, AppLogic.Configuration.firstCookMenu, FontStyle.Regular);
                        lblCookMenuTitle1.Font = new Font(lblCookMenuTitle1.Font.FontFamily, AppLogic.Configuration.firstCookMenu, FontStyle.Italic);
                        lblCookUser1MealDescription.Font = new Font(lblCookUser1MealDescription.Font.FontFamily, AppLogic.Configuration.firstCookMenuSmallScreen, FontStyle.Regular);
                    }

                    // Rows 2 to 10 all use menuOptionFont in these modes, whatever the screen
                    // size.
                    lblCookUser2.Font = new Font(lblCookUser2.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice2.Font = new Font(lblCookUserPrice2.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle2.Font = new Font(lblCookMenuTitle2.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser3.Font = new Font(lblCookUser3.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice3.Font = new Font(lblCookUserPrice3.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle3.Font = new Font(lblCookMenuTitle3.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser4.Font = new Font(lblCookUser4.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice4.Font = new Font(lblCookUserPrice4.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle4.Font = new Font(lblCookMenuTitle4.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser5.Font = new Font(lblCookUser5.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice5.Font = new Font(lblCookUserPrice5.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle5.Font = new Font(lblCookMenuTitle5.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser6.Font = new Font(lblCookUser6.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice6.Font = new Font(lblCookUserPrice6.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle6.Font = new Font(lblCookMenuTitle6.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser7.Font = new Font(lblCookUser7.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice7.Font = new Font(lblCookUserPrice7.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle7.Font = new Font(lblCookMenuTitle7.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser8.Font = new Font(lblCookUser8.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice8.Font = new Font(lblCookUserPrice8.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle8.Font = new Font(lblCookMenuTitle8.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser9.Font = new Font(lblCookUser9.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice9.Font = new Font(lblCookUserPrice9.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle9.Font = new Font(lblCookMenuTitle9.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);

                    lblCookUser10.Font = new Font(lblCookUser10.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookUserPrice10.Font = new Font(lblCookUserPrice10.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Regular);
                    lblCookMenuTitle10.Font = new Font(lblCookMenuTitle10.Font.FontFamily, AppLogic.Configuration.menuOptionFont, FontStyle.Italic);
                }
            }
            // Titles in rows 2 to 10 get a third of their row panel's width, truncated: 600 pixels
            // gives 200, and 602 also gives 200. Row 1's title width is not set here; its labels
            // get a height instead, set below.
            lblCookMenuTitle2.Width = pnlCookUser2.Width / 3;
            lblCookMenuTitle3.Width = pnlCookUser3.Width / 3;
            lblCookMenuTitle4.Width = pnlCookUser4.Width / 3;
            lblCookMenuTitle5.Width = pnlCookUser5.Width / 3;
            lblCookMenuTitle6.Width = pnlCookUser6.Width / 3;
            lblCookMenuTitle7.Width = pnlCookUser7.Width / 3;
            lblCookMenuTitle8.Width = pnlCookUser8.Width / 3;
            lblCookMenuTitle9.Width = pnlCookUser9.Width / 3;
            lblCookMenuTitle10.Width = pnlCookUser10.Width / 3;

            // All rows are cleared so no text from design time or from an earlier fill shows until
            // orders are written into them. Row 1's name, price and title each get half of
            // pnlCookUser1's height, e.g. 120 pixels gives 60, but its meal description gets no
            // height here.
            lblCookUser1.Text = "";
            lblCookUser1.Height = pnlCookUser1.Height / 2;
            lblCookUser1MealDescription.Text = "";
            lblCookUserPrice1.Text = "";
            lblCookUserPrice1.Height = pnlCookUser1.Height / 2;
            lblCookMenuTitle1.Text = "";
            lblCookMenuTitle1.Height = pnlCookUser1.Height / 2;

            // Rows 2 to 10 only have their text cleared; their heights stay as laid out.
            lblCookUser2.Text = "";
            lblCookUserPrice2.Text = "";
            lblCookMenuTitle2.Text = "";

            lblCookUser3.Text = "";
            lblCookUserPrice3.Text = "";
            lblCookMenuTitle3.Text = "";

            lblCookUser4.Text = "";
            lblCookUserPrice4.Text = "";
            lblCookMenuTitle4.Text = "";

            lblCookUser5.Text = "";
            lblCookUserPrice5.Text = "";
            lblCookMenuTitle5.Text = "";

            lblCookUser6.Text = "";
            lblCookUserPrice6.Text = "";
            lblCookMenuTitle6.Text = "";

            lblCookUser7.Text = "";
            lblCookUserPrice7.Text = "";
            lblCookMenuTitle7.Text = "";

            lblCookUser8.Text = "";
            lblCookUserPrice8.Text = "";
            lblCookMenuTitle8.Text = "";

            lblCookUser9.Text = "";
            lblCookUserPrice9.Text = "";
            lblCookMenuTitle9.Text = "";

            lblCookUser10.Text = "";
            lblCookUserPrice10.Text = "";
            lblCookMenuTitle10.Text = "";
        }
        /// <summary>
        /// A click anywhere on the user panel restarts or lengthens the timer that decides when the
        /// current user stops being shown.
        /// </summary>
        private void pnlCurrentUserAndLunch_MouseClick(object sender, MouseEventArgs e)
        {
            // Extends time user is shown on form
            ExtendCurrentUserShownTimer();
        }
        /// <summary>
        /// The label is passed on as sender, so pnlCookCurrentLunchInterval_Click receives the
        /// label and not the panel; that handler must not assume its sender is the panel.
        /// </summary>
        private void lblCookTime_Click(object sender, EventArgs e)
        {
            pnlCookCurrentLunchInterval_Click(sender, e);
        }
        /// <summary>
        /// Same forwarding as for the clock label, so a click on the interval text acts the same as
        /// a click on the panel around it.
        /// </summary>
        private void lblCookCurrentInterval_Click(object sender, EventArgs e)
        {
            pnlCookCurrentLunchInterval_Click(sender, e);
        }
    }

}
