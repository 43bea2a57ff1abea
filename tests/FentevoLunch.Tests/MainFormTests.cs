/*
 * Tests the main terminal window by filling the static Configuration and showing MainForm, whose
 * network card reader connects to a loopback TcpListener. The tests write card numbers to that
 * connection and call private click handlers through reflection. WaitFor pumps the message loop
 * while background work and timers update labels. PickLater arms a WinForms timer before any call
 * that opens a modal dialog, so the pick runs inside that dialog's loop. Assertions read private
 * controls by field name and check served meals and orders through Repository.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Fentevo.Lunch.Client.Win;
using Fentevo.Lunch.Client.Win.AppLogic;
using Fentevo.Rest.Services.Apps.Lunch;
using FentevoHardware;
using Xunit;

namespace FentevoLunch.Tests
{
    /// <summary>
    /// The terminal's window in mode "Cook and user", started as Program starts it (configuration
    /// present, automatic login), driven by its card reader and by clicks.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>
        /// Reads a private instance field by name. GetField returns null for an unknown name, so a
        /// renamed field fails here with NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        private static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private static void Click(object owner, string handler, object sender)
        {
            // Invokes a private handler as (sender, EventArgs.Empty), so the handler must take
            // exactly those two parameters. An exception thrown inside it arrives wrapped in
            // TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new[] { sender, EventArgs.Empty });
        }

        /// <summary>Runs the window's message loop until the condition holds.</summary>
        private static void WaitFor(Func<bool> condition)
        {
            // Waits at most 15 seconds. The final Assert checks the condition once more, so a
            // timeout fails the test instead of hanging it.
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents processes pending messages, so form timers and any work posted to the
                // UI thread run while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        /// <summary>Runs the pick once the modal dialog that the next call opens is shown.</summary>
        private static void PickLater(Action pick)
        {
            // Timer ticks are window messages, so they are processed inside the modal loop of
            // ShowDialog. The 200 ms delay lets the dialog appear before the pick looks it up.
            var timer = new System.Windows.Forms.Timer() { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The timer is stopped before the pick, because a pick that opens another modal
                // dialog would otherwise let this tick fire again inside that dialog's loop.
                timer.Stop();
                pick();
            };
            timer.Start();
        }

        /// <summary>
        /// Shows the window in mode "Cook and user" with automatic login, its network card reader
        /// pointed at the controller.
        /// </summary>
        private static MainForm ShowTerminal(Terminal terminal, TcpListener controller)
        {
            // The listener must be started before its port is read, because port 0 is only
            // assigned on Start.
            controller.Start();
            Configuration.iniFile = Path.Combine(terminal.DataDir, "configuration.ini");
            // Writes an empty configuration file into the terminal's DataDir, so the form starts
            // with a configuration present.
            File.WriteAllText(Configuration.iniFile, "");
            Configuration.LoginMode = Configuration.LoginModes.UserAndCook;
            Configuration.AutomaticLogin = true;
            Configuration.UserShowingTime = 60000;
            Configuration.action = Configuration.AlternativeActions.None;
            Configuration.cardReaderType = ControllerType.RT_NETCTRL;
            Configuration.cardReaderHost = "127.0.0.1";
            Configuration.cardReaderTCPPort = (ushort)((IPEndPoint)controller.LocalEndpoint).Port;
            var form = new MainForm(new string[0]);
            form.Show();
            return form;
        }

        private static int MealsServed(int menuId)
        {
            var statuses = new System.Collections.Generic.List<LunchMealStatus>();
            // Sums Served over the statuses of one menu. If no status has that MenuId, the result
            // is 0.
            Repository.GetLunchMealOverview(1, 1, ref statuses);
            return statuses.Where(s => s.MenuId == menuId).Sum(s => s.Served);
        }

        [Fact]
        public void The_login_dialog_shows_the_logo_from_the_resources()
        {
            using (var login = new Login(new System.Collections.Generic.List<Fentevo.Domain.Place>(), "en"))
            {
                Assert.NotNull(Get<PictureBox>(login, "ptbImage").Image);
            }
        }

        [Fact]
        public void A_dialog_hidden_by_its_timer_is_cancelled_and_enables_its_owner_again()
        {
            using (var owner = new Form())
            using (var dialog = new frmSelectInterval())
            {
                owner.Show();
                dialog.LoadIntervals(new System.Collections.Generic.List<Fentevo.Domain.Interval> { new Fentevo.Domain.Interval { Id = 1, Name = "Lunch" } });
                // The dialog's timer closes it without any input, and ShowDialog then reports
                // Cancel.
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
                Assert.True(owner.Enabled);
                // The timer must also be stopped, so it cannot fire again after the dialog is
                // gone.
                Assert.False(Get<System.Windows.Forms.Timer>(dialog, "tmrSelectInterval").Enabled);
            }
        }

        [Fact]
        public void The_exit_code_typed_on_the_keypad_closes_the_terminal()
        {
            using (var terminal = new Terminal())
            {
                var controller = new TcpListener(IPAddress.Loopback, 0);
                Configuration.ExitCode = "1234";
                var form = ShowTerminal(terminal, controller);
                try
                {
                    WaitFor(() => Get<Label>(form, "lblCurrentUser").Text == "Awaiting registration");
                    // Arms the keypad pick before lblExit_Click, because that handler opens
                    // frmExit modally and does not return until the dialog closes. The keys 1, 2,
                    // 3 and 4 match ExitCode.
                    PickLater(() =>
                    {
                        var pad = Application.OpenForms.OfType<frmExit>().Single();
                        foreach (string button in new[] { "btnNumberOne", "btnNumberTwo", "btnNumberThree", "btnNumberFour" })
                            Click(pad, "btnNumber_Click", Get<Button>(pad, button));
                    });
                    Click(form, "lblExit_Click", null);
                    // The exit code is accepted only if the window is already disposed when the
                    // handler returns.
                    Assert.True(form.IsDisposed);
                }
                finally
                {
                    form.Dispose();
                    controller.Stop();
                }
            }
        }

        [Fact]
        public void A_small_screen_shows_the_place_with_fewer_than_four_lunch_days()
        {
            using (var terminal = new Terminal())
            {
                // Keeps the menus up to two days ahead, so lunch days run from today to today+2
                // and there are fewer than four of them.
                terminal.Data.Menus.RemoveAll(m => m.Date > DateTime.Today.AddDays(2));
                var controller = new TcpListener(IPAddress.Loopback, 0);
                Configuration.ForSmallerScreen = true;
                var form = ShowTerminal(terminal, controller);
                try
                {
                    WaitFor(() => Get<Label>(form, "lblCurrentUser").Text == "Awaiting registration");
                    DateTime last = DateTime.Today.AddDays(2);
                    // The day label is named "lblDay" plus the short date. The last day must sit
                    // under pnlThirdDay.
                    Assert.Contains(Get<Panel>(form, "pnlThirdDay").Controls.Cast<Control>(), c => c.Controls.ContainsKey("lblDay" + last.ToShortDateString()));
                }
                finally
                {
                    // Configuration is static, so the small-screen flag is turned off even when
                    // the test fails.
                    Configuration.ForSmallerScreen = false;
                    form.Dispose();
                    controller.Stop();
                }
            }
        }

        [Fact]
        public void Outside_the_intervals_the_cook_changes_a_served_meal_in_the_interval_picked()
        {
            using (var terminal = new Terminal())
            {
                // Both intervals start an hour or more from now.
                int now = (int)DateTime.Now.TimeOfDay.TotalMinutes;
                // Interval Id 1 runs from now+60 to now+90 minutes and Id 2 from now+120 to
                // now+150. At 600 minutes, for example, interval 1 covers 660–690, so no interval
                // is current.
                terminal.Data.Intervals.ForEach(i => { i.StartMin = now + 60 * i.Id; i.StopMin = now + 60 * i.Id + 30; });
                var controller = new TcpListener(IPAddress.Loopback, 0);
                var form = ShowTerminal(terminal, controller);
                try
                {
                    WaitFor(() => Get<Label>(form, "lblCurrentUser").Text == "Awaiting registration");
                    using (var line = controller.AcceptTcpClient())
                    {
                        byte[] card = Encoding.ASCII.GetBytes("1001\n");
                        line.GetStream().Write(card, 0, card.Length);
                        // Card 1001 puts the diner on the cook half before the cook menu is
                        // opened.
                        WaitFor(() => Get<Label>(form, "lblCookUser1").Text.StartsWith("Novak Ana"));
                    }

                    // Change served lunch, then the interval Lunch, then its menu "Menu 2".
                    PickLater(() =>
                    {
                        // Each inner PickLater is armed just before the click that opens the next
                        // dialog. That click order is cook options, interval, menu change, and
                        // each pick fires inside the modal loop of its dialog.
                        var options = Application.OpenForms.OfType<frmCookOptions>().Single(f => f.Visible);
                        PickLater(() =>
                        {
                            var intervalForm = Get<frmSelectInterval>(form, "selectIntervalForm");
                            PickLater(() =>
                            {
                                var change = Application.OpenForms.OfType<frmLunchChange>().Single(f => f.Visible);
                                // Controls[1] is the second menu's panel and Controls[0] is its
                                // clickable child.
                                Click(change, "LunchMenu_Click", Get<Panel>(change, "pnlLunchMenus").Controls[1].Controls[0]);
                            });
                            Click(intervalForm, "IntervalLabel_Click", Get<Panel>(intervalForm, "pnlUserIntervalOptions").Controls[0].Controls[0]);
                        });
                        Click(options, "CookOption_Click", Get<Panel>(options, "pnlCookOptions").Controls[0].Controls[0]);
                    });
                    Click(form, "pnlCookUser1_Click", null);

                    Assert.Equal("Menu 2", Get<Label>(form, "lblCookMenuTitle1").Text);
                    // The changed lunch is found either among the uncommitted lunches or in the
                    // terminal's served lunches.
                    Assert.Contains(Repository.GetUncommitedLunches().Concat(terminal.Data.ServedLunches), l => l.MenuId == 200 && l.IntervalId == 1);
                }
                finally
                {
                    form.Dispose();
                    controller.Stop();
                }
            }
        }

        [Fact]
        public void A_swiped_diner_is_shown_and_served_periods_are_browsed_and_a_guest_is_served()
        {
            using (var terminal = new Terminal())
            {
                var controller = new TcpListener(IPAddress.Loopback, 0);
                var form = ShowTerminal(terminal, controller);
                try
                {
                    var currentUser = Get<Label>(form, "lblCurrentUser");
                    WaitFor(() => currentUser.Text == "Awaiting registration");
                    Assert.Equal("Guests", Get<Label>(form, "lblCookGuests").Text);
                    Assert.Equal("Lunch", Get<Label>(form, "lblCookCurrentInterval").Text);
                    // Tomorrow's order of the second menu of the vegetarian group, for 12:30.
                    Repository.SaveOrderedMenu(1, DateTime.Today.AddDays(1), 401, 2);

                    // A swipe shows the diner on both halves with today's order, and serves it.
                    using (var line = controller.AcceptTcpClient())
                    {
                        byte[] card = Encoding.ASCII.GetBytes("1001\n");
                        line.GetStream().Write(card, 0, card.Length);
                        WaitFor(() => currentUser.Text == "Novak Ana" && Get<Label>(form, "lblCookMenuTitle1").Text == "Menu 1");
                        Assert.StartsWith("Novak Ana", Get<Label>(form, "lblCookUser1").Text);
                        // The highlight follows the shown order on the worker's thread.
                        WaitFor(() => Get<Panel>(form, "pnlSecondDay").Controls.Cast<Control>().Any(c => c.Tag as string == "1;401"));
                        // Single requires exactly one group panel with that Tag, and only the
                        // panel is looked up here.
                        var groupPanel = Get<Panel>(form, "pnlSecondDay").Controls.Cast<Control>().Single(c => c.Tag as string == "1;401");
                        // The group panel's second child shows the time of the order saved above.
                        WaitFor(() => groupPanel.Controls[1].Controls[0].Text == "12:30");
                        var statuses = Get<Panel>(form, "pnlLunchMealStatuses");
                        // The status panel shows the count for Menu 1 as "1 / 1" after the swipe
                        // is served.
                        WaitFor(() => statuses.Controls.Cast<Control>().Any(c => c.Text == "Menu 1: 1 / 1"));
                        WaitFor(() => MealsServed(100) == 1);

                        // The diner chooses Dinner; next and previous period move the shown days
                        // and the period label, and keep the chosen interval's menus.
                        var intervalForm = Get<frmSelectInterval>(form, "selectIntervalForm");
                        // Lines up a click on the second interval label, Dinner, in the dialog
                        // that lblUserSelectedInterval_Click opens.
                        PickLater(() => Click(intervalForm, "IntervalLabel_Click", Get<Panel>(intervalForm, "pnlUserIntervalOptions").Controls[1].Controls[0]));
                        Click(form, "lblUserSelectedInterval_Click", null);
                        // Two Dinner orders tapped one right after the other are both placed.
                        foreach (string day in new[] { "pnlSecondDay", "pnlThirdDay" })
                            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Panel>(form, day).Controls[1].Controls[0], new object[] { EventArgs.Empty });
                        // OnClick is protected on Control, so the taps above are invoked through
                        // reflection. The wait ends once menus 501 and 502 hold two orders between
                        // them within the coming week.
                        WaitFor(() => Repository.GetOrderedMenuIds(1, DateTime.Today, DateTime.Today.AddDays(7), 0).OrderedMenuIds.Count(o => o.MenuId == 501 || o.MenuId == 502) == 2);
                        var period = Get<Label>(form, "lblSelectedPeriod");
                        var firstDay = Get<Panel>(form, "pnlFirstDay");
                        // The starting period text is kept so the moves back and the timeout can
                        // be compared with it.
                        string firstPeriod = period.Text;
                        Click(form, "lblNextPeriod_Click", null);
                        DateTime next = DateTime.Today.AddDays(7);
                        // The label starts with the day and month of the date seven days ahead. On
                        // the 28th of a 30-day month, for example, it starts with "5." and the
                        // next month number.
                        Assert.StartsWith(next.Day + "." + next.Month + ". - ", period.Text);
                        Assert.Contains(firstDay.Controls.Cast<Control>(), c => c.Controls.ContainsKey("lblDay" + next.ToShortDateString()));
                        Assert.Contains(firstDay.Controls.Cast<Control>(), c => c.Controls.Cast<Control>().Any(l => l.Text == "Dinner"));
                        Click(form, "lblPreviousPeriod_Click", null);
                        Assert.Equal(firstPeriod, period.Text);
                        // A second step back leaves the period unchanged, so the first period is
                        // the earliest one.
                        Click(form, "lblPreviousPeriod_Click", null);
                        Assert.Equal(firstPeriod, period.Text);

                        // When the diner times out, the next diner sees this period again.
                        Click(form, "lblNextPeriod_Click", null);
                        // A 1-second showing time lets the shown diner time out quickly. It is set
                        // back to 60000 before the next swipe, so that diner stays shown.
                        Configuration.UserShowingTime = 1000;
                        WaitFor(() => currentUser.Text.StartsWith("Awaiting registration"));
                        Assert.Equal(firstPeriod, period.Text);
                        Configuration.UserShowingTime = 60000;
                        // The same connection and card bytes are sent again, so the same diner
                        // reappears.
                        line.GetStream().Write(card, 0, card.Length);
                        WaitFor(() => currentUser.Text == "Novak Ana");
                    }

                    // A guest picked from the guests dialog is served as a swiped card is, in place
                    // of the diner shown.
                    var guests = Get<frmGuests>(form, "guestsForm");
                    // Lines up a click on the first guest label in the dialog that
                    // lblCookGuests_Click opens.
                    PickLater(() => Click(guests, "Guestlabel_Click", guests.Controls[0].Controls[0].Controls[0]));
                    Click(form, "lblCookGuests_Click", null);
                    // The diner half goes back to awaiting registration while the cook half shows
                    // the guest's name and menu.
                    Assert.StartsWith("Awaiting registration", currentUser.Text);
                    Assert.Equal("Kos Eva", Get<Label>(form, "lblCookUser1").Text);
                    Assert.Equal("Menu 2", Get<Label>(form, "lblCookMenuTitle1").Text);
                    WaitFor(() => MealsServed(200) == 1);
                }
                finally
                {
                    form.Dispose();
                    controller.Stop();
                }
            }
        }
    }
}
