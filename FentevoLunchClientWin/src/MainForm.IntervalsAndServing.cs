/*
 * Decides which lunch serving interval is current and keeps the cook and user screens, available
 * menus and meal status in step with it. The minute timer drives this. It first reconnects the
 * Codeks client if needed. In cook modes it then runs setCurrentInterval, fetches meal overviews
 * on a countdown and starts a background sync of uncommitted cached lunches. In user mode it runs
 * UpdateOrSetUserCurrentInterval instead. Both interval paths reload menus on the hour for
 * configured hours and refresh user data on a fixed minute period. Changes to served meals go
 * through interval and menu dialogs, are saved to the local cache, and are written back into
 * panels by finding labels by name.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Fentevo.Domain;
using Fentevo.FentevoLib.Logger;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using Fentevo.Rest.Client.Shared;
using FentevoHardware;
using Fentevo.Domain.Lunch;
using Fentevo.Rest.Services.Apps.Lunch;
using System.Drawing;
using LogMessagesEnum = Fentevo.FentevoLib.Logger.Message;

namespace Fentevo.Lunch.Client.Win;

public partial class MainForm : Form
{
    private void setCurrentInterval()
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "setCurrentInterval IN");
        // Truncated to the whole minute so the equality test against lastUpdatedMenus catches
        // repeat ticks. For example, ticks at 11:00:05 and 11:00:50 both give 11:00:00, so the
        // menus reload only once.
        var now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
        
        // Menus reload only at minute 0 of an hour listed in updateHours. In that same minute the
        // user-data refresh in the else branch is skipped.
        if ((now.Minute == 0) && (Array.IndexOf(Configuration.updateHours, now.Hour) >= 0) && (lastUpdatedMenus != now))
        {
            ReloadCodeksData();
            CreateDayPanelDatas();
            AddAvailableMenusToPanels();
            lastUpdatedMenus = now;
        }
        else 
        {
            // TotalMinutes is a double, so this is true when the minute of the day is a multiple
            // of the period. For example, with a period of 15, 10:30 gives 630 % 15 == 0. A period
            // of 0 yields NaN, which never equals 0, so no refresh happens.
            if (now.TimeOfDay.TotalMinutes % Configuration.UpdateUsersDataPeriod == 0)
            {
                UpdateCodeksUserData();
                lastUserUpdate = DateTime.Now;
            }
        }

        if (intervals != null)
        { 
            var dtNow = DateTime.Now;
            // Minutes since midnight, the same unit as StartMin and StopMin. For example, 12:15
            // gives 735.
            int timeNow = (dtNow.Hour * 60) + dtNow.Minute;
            foreach (var interval in intervals)
            {
                // An interval with both bounds 0 matches at any time. Otherwise both bounds are
                // inclusive, so 660–780 matches from 11:00 to 13:00. The first match in list order
                // wins when intervals overlap.
                if (((interval.StartMin == 0) && (interval.StopMin == 0)) ||
                    ((interval.StartMin <= timeNow) && (interval.StopMin >= timeNow)))
                {
                    // Redraws only when the interval actually changes, so an unchanged interval
                    // does not repaint labels and menus every minute.
                    if (currentIntervalId != interval.Id)
                    {
                        currentIntervalId = interval.Id;
                        ShowCurrentInterval();
                    }
                    return;
                }
            }
            // No interval covers the current time, so the id falls back to 0, which
            // ShowCurrentInterval renders as "no current lunch".
            currentIntervalId = 0;
            ShowCurrentInterval();
        }

        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "setCurrentInterval OUT");
    }

    private void ShowCurrentInterval()
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "ShowCurrentInterval IN");
        // With no intervals loaded, the labels and the menu display are left as they are.
        if ((intervals == null) || (intervals.Count == 0))
            return;

        // An id that matches no interval, including 0, takes the else branch and shows the
        // placeholder texts.
        var curInterval = intervals.Find(x => x.Id == currentIntervalId);
        if (curInterval != null)
        {
            SetCookCurrentIntervalText(curInterval.Name);
            // The user-side label is overwritten only while no user is being shown (the timer
            // start is MinValue). This keeps a user's own pick visible during their session.
            if (currentUserShownTimerStarted == DateTime.MinValue)
                SetUserSelectedIntervalText(curInterval.Name);
        }
        else
        {
            SetCookCurrentIntervalText(noCurrentLunch);
            if (currentUserShownTimerStarted == DateTime.MinValue)
                SetUserSelectedIntervalText(chooseInterval);
        }
        // Menus are filtered by currentIntervalId even when it is 0.
        ShowAvailableMenus(currentIntervalId);
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "ShowCurrentInterval OUT");
    }

    /// <summary>
    /// Lets each label setter re-enter itself through Control.Invoke when called off the UI thread.
    /// </summary>
    public delegate void SetTextCallback(string text);

    public void SetUserSelectedIntervalText(string text)
    {
        // Off the UI thread, Invoke blocks until the UI thread runs this same method. On that
        // second call InvokeRequired is false and the text is set directly.
        if (lblUserSelectedInterval.InvokeRequired)
        {
            SetTextCallback d = new SetTextCallback(SetUserSelectedIntervalText);
            Invoke(d, new object[] { text });
        }
        else
        {
            lblUserSelectedInterval.Text = text;
        }
    }

    public void SetCookCurrentIntervalText(string text)
    {
        if (lblCookCurrentInterval.InvokeRequired)
        {
            SetTextCallback d = new SetTextCallback(SetCookCurrentIntervalText);
            Invoke(d, new object[] { text });
        }
        else
        {
            lblCookCurrentInterval.Text = text;
        }
    }

    public void SetConfirmOrderText(string text)
    {
        if (lblConfirmOrder.InvokeRequired)
        {
            SetTextCallback d = new SetTextCallback(SetConfirmOrderText);
            Invoke(d, new object[] { text });
        }
        else
        {
            lblConfirmOrder.Text = text;
        }
    }

    /// <summary>
    /// Counts down how long the current user stays on screen; it acts only while a user is shown.
    /// </summary>
    private void timerSeconds_Tick(object sender, EventArgs e)
    {
        if (currentUserId > 0)
        {
            var diff = DateTime.Now - currentUserShownTimerStarted;
            // UserShowingTime is in milliseconds and the elapsed seconds are truncated. For
            // example, 30000 ms with 12.7 s elapsed shows 30 - 12 = 18.
            var secondsLeft = Configuration.UserShowingTime / 1000 - (int)diff.TotalSeconds;
            if (secondsLeft > 0)
            {
                lblCurrentUserTimer.Text = secondsLeft.ToString();
            }
            else
            {
                lblCurrentUserTimer.Text = string.Empty;
                // At zero or below, the user session ends through the same handler that confirming
                // an order uses.
                CurrentUserShownTimer_OnElapsed(null);
            }
        }
    }

    private void timerMinutes_Tick(object sender, EventArgs e)
    { 
        // The connection is checked every minute and reconnected here, so a dropped Codeks link
        // gets one retry per tick.
        if (!Repository.codeksClient.IsConnected())
        {
            log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "trying to reconnect Codeks... ");
            Repository.ConnectCodeks();
        }

        // UserAndCook takes the cook path; the return below keeps it from also running the
        // user-mode interval logic.
        if ((Configuration.LoginMode == Configuration.LoginModes.Cook) ||
            (Configuration.LoginMode == Configuration.LoginModes.UserAndCook))
        {
            setCurrentInterval();
            if (currentIntervalId > 0)
            {
                // Countdown for the meal overview. At 0 it fetches and resets to 10, and the next
                // ten ticks only decrement. So while an interval is active, the overview is
                // refreshed every eleventh minute.
                if (MealStatusTimer == 0)
                {
                    MealStatusTimer = 10;
                    Repository.GetLunchMealOverview(currentIntervalId,
                        Configuration.PlaceId, ref mealStatuses);
                    ShowCookMealStauses();
                }
                else if (MealStatusTimer > 0)
                {
                    MealStatusTimer--;
                }
            }
            else
                if (!isStatusPanelCleared)
                    ClearLunchStatusPanel();
            lblCookTime.Text = DateTime.Now.ToShortTimeString();
            // A sync is queued only when the served-lunch save worker is idle and the cache
            // reports uncommitted lunches. The sync worker's own IsBusy check keeps two syncs from
            // overlapping.
            if ((!backgroundSaveServedLunch.IsBusy) && (Fentevo.Lunch.Client.DomainCache.DomainCacheManager.HasUncommitedLunches()))
            {
                log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "Uncomitted lunches in cache database. ");
                SyncCodeksTask tsk = new SyncCodeksTask(SyncUnsavedServedMenus);
                if (!backgroundSyncCodeks.IsBusy)
                    backgroundSyncCodeks.RunWorkerAsync(tsk);
            }
            return;
        }
        else 
        {
            UpdateOrSetUserCurrentInterval();
        }
    }

    /// <summary>
    /// Runs on a BackgroundWorker thread. The delegate passed as the argument executes there, so it
    /// must not touch form controls.
    /// </summary>
    private void backgroundSyncCodeks_DoWork(object sender, DoWorkEventArgs e)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 5, "backgroundSyncCodeks_DoWork IN ");
        Stopwatch stopper = new Stopwatch();
        stopper.Start();
        SyncCodeksTask tsk = (SyncCodeksTask)e.Argument;
        tsk.Invoke();
        stopper.Stop();
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 5, "backgroundSyncCodeks_DoWork OUT, took: " + stopper.ElapsedMilliseconds.ToString() + " ms");
    }

    private void backgroundSyncCodeks_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 5, "backgroundSyncCodeks_RunWorkerCompleted ");
    }

    /// <summary>
    /// Pushes each uncommitted cached lunch to Codeks one at a time. When the connection is down it
    /// returns without reading the cache, and a later minute tick can try again.
    /// </summary>
    private void SyncUnsavedServedMenus()
    {
        if (!Repository.codeksClient.IsConnected())
        {
            log.LogMessage((LogMessagesEnum)MessageLog.ErrorTravelLogging, "Can't sync uncomitted lunches to Codeks because connection is broken.");
            return;
        }
        Stopwatch stopper = new Stopwatch();
        stopper.Start();
        var unsavedServedLunches = Repository.GetUncommitedLunches();
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "Syncing uncomitted " + unsavedServedLunches.Count.ToString() + " lunches to Codeks. ");
        foreach (var item in unsavedServedLunches)
        {
            Repository.SaveServedLunchToCodeks(item);
        }
        stopper.Stop();
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "Synchronization took " + stopper.ElapsedMilliseconds.ToString() + " ms");
    }

    /// <summary>
    /// Saves the single served-lunch record passed as the worker argument, off the UI thread, and
    /// logs how long it took.
    /// </summary>
    private void backgroundSaveServedLunch_DoWork(object sender, DoWorkEventArgs e)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 5, "backgroundSaveServedLunch_DoWork IN");
        Stopwatch stopper = new Stopwatch();
        stopper.Start();
        LunchMenuServedData ld = (LunchMenuServedData)e.Argument;
        Repository.SaveServedLunch(ld);
        stopper.Stop();
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 5, "backgroundSaveServedLunch_DoWork OUT, took: " + stopper.ElapsedMilliseconds.ToString() + " ms");
    }

    /// <summary>
    /// The user-mode counterpart of setCurrentInterval, with the same reload and refresh rules. An
    /// interval the user picked by hand overrides time-based matching and is re-shown every minute.
    /// Otherwise the first call of a new day always assigns and redraws. Later calls that day
    /// redraw only on change.
    /// </summary>
    private void UpdateOrSetUserCurrentInterval()
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "UpdateOrSetUserCurrentInterval IN");
        var now = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
        if ((now.Minute == 0) && (Array.IndexOf(Configuration.updateHours, now.Hour) >= 0) && (lastUpdatedMenus != now))
        {
            ReloadCodeksData();
            CreateDayPanelDatas();
            AddAvailableMenusToPanels();
            lastUpdatedMenus = now;
        }
        else
        {
            if (now.TimeOfDay.TotalMinutes % Configuration.UpdateUsersDataPeriod == 0)
            {
                UpdateCodeksUserData();
                lastUserUpdate = DateTime.Now;
            }
        }

        // The manual pick stays in force for as long as currentUserSelectedInterval stays above 0.
        if (currentUserSelectedInterval > 0)
        {
            currentIntervalId = currentUserSelectedInterval;
            ShowCurrentInterval();
        }
        else
        {
            // lastUpdateDay marks whether today's first time-based assignment has already
            // happened.
            if (lastUpdateDay.Date < DateTime.Now.Date)
            {
                if (intervals != null)
                {
                    var dtNow = DateTime.Now;
                    int timeNow = (dtNow.Hour * 60) + dtNow.Minute;
                    // With exactly one interval it is chosen regardless of its bounds. For
                    // example, an 11:00–13:00 interval is still current at 16:00.
                    if (intervals.Count == 1)
                    {
                        if (currentIntervalId != intervals[0].Id)
                        {
                            currentIntervalId = intervals[0].Id;
                            ShowCurrentInterval();
                        }
                    }
                    else
                    {
                        foreach (var interval in intervals)
                        {
                            if (((interval.StartMin == 0) && (interval.StopMin == 0)) ||
                            ((interval.StartMin <= timeNow) && (interval.StopMin >= timeNow)))
                            {
                                // On a new day the match is assigned and shown even if the id is
                                // unchanged, forcing one full redraw per day.
                                currentIntervalId = interval.Id;
                                ShowCurrentInterval();
                                lastUpdateDay = DateTime.Now.Date;
                                return;
                            }
                        }
                        if (currentIntervalId != 0)
                        {
                            currentIntervalId = 0;
                            ShowCurrentInterval();
                        }
                    }
                }
                // The day is marked done even when nothing matched, so later calls today use the
                // change-only branch.
                lastUpdateDay = DateTime.Now.Date;
            }
            else
            {
                if (intervals != null)
                {
                    var dtNow = DateTime.Now;
                    int timeNow = (dtNow.Hour * 60) + dtNow.Minute;
                    if (intervals.Count == 1)
                    {
                        if (currentIntervalId != intervals[0].Id)
                        {
                            currentIntervalId = intervals[0].Id;
                            ShowCurrentInterval();
                        }
                    }
                    else
                    {
                        // Same inclusive, first-match rule as setCurrentInterval, with both-zero
                        // intervals matching at any time.
                        foreach (var interval in intervals)
                        {
                            if (((interval.StartMin == 0) && (interval.StopMin == 0)) ||
                            ((interval.StartMin <= timeNow) && (interval.StopMin >= timeNow)))
                            {
                                if (currentIntervalId != interval.Id)
                                {
                                    currentIntervalId = interval.Id;
                                    ShowCurrentInterval();
                                }
                                return;
                            }
                        }
                        if (currentIntervalId != 0)
                        {
                            currentIntervalId = 0;
                            ShowCurrentInterval();
                        }
                    }
                }
            }
        }
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "UpdateOrSetUserCurrentInterval OUT");
    }

    /// <summary>
    /// Lets the shown user pick an interval by hand. The session timer is extended before the
    /// dialog opens and again after a pick, so the session does not expire while the user is
    /// choosing.
    /// </summary>
    private void lblUserSelectedInterval_Click(object sender, EventArgs e)
    {
        if (intervals.Count > 0)
        {
            ExtendCurrentUserShownTimer();
            selectIntervalForm.LoadIntervals(intervals);
            setFormLocation(selectIntervalForm);
            if (selectIntervalForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Stored as the manual interval, which UpdateOrSetUserCurrentInterval then keeps
                // every minute.
                currentUserSelectedInterval = selectIntervalForm.selectedInterval;
                SetUserSelectedIntervalText(intervals.FirstOrDefault(i => i.Id == currentUserSelectedInterval).Name);
                lblUserSelectedInterval.Tag = selectIntervalForm.selectedInterval;
                ShowAvailableMenus(currentUserSelectedInterval);
                // Re-highlights the user's ordered menus within the menus of the newly chosen
                // interval.
                HilightAllSelectedMenus(currentUserOrderedMenuIds);
                ExtendCurrentUserShownTimer();
            }
        }
    }

    private void lblConfirmOrder_Click(object sender, EventArgs e)
    {
        // Confirming ends the shown-user session immediately through the same handler the
        // countdown uses at zero.
        if (currentUserId != 0)
        {
            CurrentUserShownTimer_OnElapsed(null);
        }
    }

    /// <summary>
    /// Leaves four day columns. Columns 4 to 6 (the fifth to seventh day) are set to zero absolute
    /// width and their panels are hidden.
    /// </summary>
    private void HideDaysForSmallScreen()
    {
        tlpUserDays.ColumnCount = 4;
        tlpUserDays.ColumnStyles[4].SizeType = System.Windows.Forms.SizeType.Absolute;
        tlpUserDays.ColumnStyles[4].Width = 0;
        pnlFifthDay.Visible = false;
        tlpUserDays.ColumnStyles[5].SizeType = System.Windows.Forms.SizeType.Absolute;
        tlpUserDays.ColumnStyles[5].Width = 0;
        pnlSixthDay.Visible = false;
        tlpUserDays.ColumnStyles[6].SizeType = System.Windows.Forms.SizeType.Absolute;
        tlpUserDays.ColumnStyles[6].Width = 0;
        pnlSeventhDay.Visible = false;
    }

    /// <summary>
    /// Runs ChangeUserLunch on the UI thread and blocks until it returns, since it opens modal
    /// dialogs.
    /// </summary>
    private void ChangeLunchInvoke(ref LunchMenuServedData lunchData)
    {
        ChangeUserLunchCallback tsk = new ChangeUserLunchCallback(ChangeUserLunch);
        Invoke(tsk, new object[] { lunchData });
    }

    /// <summary>
    /// Lets a user swap today's lunch for an alternative and writes the pick into lunchData. It
    /// does nothing when alternative actions are disabled. It uses the current interval, or asks
    /// for one when the current id is 0. Cancelling either dialog returns with lunchData untouched.
    /// </summary>
    private void ChangeUserLunch(ref LunchMenuServedData lunchData)
    {
        if (Configuration.action == Configuration.AlternativeActions.None)
            return;
        var changedOrderInterval = currentIntervalId;
        if ((changedOrderInterval == 0) && (intervals.Count > 0))
        {
            selectIntervalForm.LoadIntervals(intervals);
            setFormLocation(selectIntervalForm);
            if (selectIntervalForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                changedOrderInterval = selectIntervalForm.selectedInterval;
            }
            else
            {
                return;
            }
        }
        // Only menus dated today in the chosen interval are offered as alternatives.
        List<Fentevo.Domain.Lunch.LunchMenu> todayChangedAlternativeMenus = availableMenus
            .Where(am => (am.Date == DateTime.Today) && (am.IntervalId == changedOrderInterval)).ToList();
        int selectedMenuId = 0;
        // When there are no alternatives, no dialog opens and MenuId is set to 0.
        if (todayChangedAlternativeMenus.Count > 0)
        {
            frmLunchChange frmLunChange = new frmLunchChange();
            frmLunChange.LoadMenus(todayChangedAlternativeMenus);
            setFormLocation(frmLunChange);
            if (frmLunChange.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectedMenuId = frmLunChange.selectedLunchMenu;
            }
            else
            {
                return;
            }
        }
        lunchData.MenuId = selectedMenuId;
        lunchData.IntervalId = changedOrderInterval;

        // The ordered-menu display is updated only when a real menu was picked.
        if (selectedMenuId > 0)
        {
            var selected = todayChangedAlternativeMenus.First(am => am.Id == selectedMenuId);
            string menuTitle = selected != null ? selected.Title : "";
            string menuDesc = selected != null ? selected.LunchDesc : "";
            ShowOrderedMenu(menuTitle, menuDesc);
        }
    }

    /// <summary>
    /// Centres f in the working area of the form's screen field, using integer division. For
    /// example, X=0, Width=1920 and a form 600 wide give 0 + 960 - 300 = 660.
    /// </summary>
    private void setFormLocation(Form f)
    {
        int formLeft;
        int screenLeft;
        int screenWidth;
        int screenTop;
        int screenHeight;
        int formTop;

        screenLeft = screen.WorkingArea.X;
        screenTop = screen.WorkingArea.Y;
        screenWidth = screen.WorkingArea.Width;
        screenHeight = screen.WorkingArea.Height;
        formLeft = screenLeft + (screenWidth / 2) - (f.Width / 2);
        formTop = screenTop + (screenHeight / 2) - (f.Height / 2);

        f.Location = new System.Drawing.Point(formLeft, formTop);
    }

    /// <summary>
    /// Blocks the calling thread, polling every 100 ms (and logging each wait) until the
    /// ordered-menus worker is free or backgroundTimeout passes. It then starts the worker for this
    /// user if free. Afterwards it waits at most ten 100 ms sleeps, about one second, and returns
    /// even if the worker is still running.
    /// </summary>
    private void GetBackgroundMenus(ref  DateTime backgroundTimeout, LcUser user)
    {
        while ((backgroundGetOrderedMenus.IsBusy) && (DateTime.Now < backgroundTimeout))
        {
            log.LogMessage((LogMessagesEnum)MessageLog.ErrorTravelLogging, "backgroundGetOrderedMenus task busy - waiting", "", "GetBackgroundMenus");
            System.Threading.Thread.Sleep(100);
        }
        if (!backgroundGetOrderedMenus.IsBusy)
        {
            backgroundGetOrderedMenus.RunWorkerAsync(user);
        }
        else
        {
            log.LogMessage((LogMessagesEnum)MessageLog.WarrningTravelLogging, "Can't get ordered menus - previous background task busy");
        }
        int loop = 10;
        while ((backgroundGetOrderedMenus.IsBusy) && (loop > 0))
        {
            System.Threading.Thread.Sleep(100);
            loop--;
        }
    }

    private void pnlCookUser1_Click(object sender, EventArgs e)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "pnlCookUser1_Click IN");
        if (currentUserId == 0)
            return;
        // The user and panel-data ids are captured before the modal dialogs, because the shown
        // user can change while they are open.
        int curId = currentUserId;
        int PanelDataId = servedMenuDataId;
        frmCookOptions f = new frmCookOptions();
        f.language = language;
        setFormLocation(f);
        if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        { 
            switch (f.cookSelectedOption ) {
                case 1:
                    //Update user served
                    int selectedLunch = ChangeUserServedMeal(curId);
                    // 0 means the change was cancelled or no menus were available, so nothing is
                    // updated.
                    if (selectedLunch > 0)
                    {
                        Fentevo.Domain.Lunch.LunchMenu selected = availableMenus.FirstOrDefault(m => m.Id == selectedLunch);
                        string menuTitle = selected?.Title;
                        string menuDesc = selected?.LunchDesc;
                        // Fixed-point format with the culture's default decimals, for example 4.5
                        // becomes "4.50" in en-US.
                        string menuPrice = selected?.Price.ToString("F");
         
                        // If the same user and panel data are still shown, the main display is
                        // updated, including the price for self-pay users. Otherwise the saved
                        // panel data is patched by its captured id.
                        if ((curId == currentUserId) && (servedMenuDataId == PanelDataId))
                        {
                            ShowOrderedMenu(menuTitle, menuDesc);
                            LcUser user = Repository.GetLocalUserById(currentUserId);
                            if ((user != null) && (user.SelfPay))
                            {
                                SetUserLunchPrice(menuPrice);
                            }
                        }
                        else
                        {
                            ServedMenusData servedData = servedMenuDatas.FirstOrDefault(smds => smds.Id == PanelDataId);
                            if (servedData != null)
                            {
                                servedData.menuTitle = menuTitle;
                                // Labels are found by a substring of their Name. The continue
                                // skips the price test once the title label is handled.
                                foreach (Control c in servedData.ownerPanel.Controls)
                                {
                                    if (c.Name.Contains("lblCookMenuTitle"))
                                    {
                                        var l = (Label)c;
                                        l.Text = menuTitle;
                                        continue;
                                    }
                                    if (c.Name.Contains("lblCookUserPrice"))
                                    {
                                        var l = (Label)c;
                                        l.Text = menuPrice;
                                        continue;
                                    }
                                }
                            }
                        }
                        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "Changed user with Id: " + curId.ToString() + " served lunch to LunchMenuId: " + selectedLunch.ToString());
                    }
                    break;
                // Option 2 is accepted but does nothing.
                case 2:
                    break;              
            }
        }
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "pnlCookUser1_Click OUT");
    }

    /// <summary>
    /// Records a replacement served meal for UserId and returns its menu id, or 0 if an interval or
    /// menu was not chosen or none exist. The interval is the current one, or comes from a dialog
    /// when the current id is 0.
    /// </summary>
    private int ChangeUserServedMeal(int UserId)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "ChangeUserServedMeal IN");
        var changedLunchInterval = currentIntervalId;
        int changedMenuId = 0;
        if ((changedLunchInterval == 0) && (intervals.Count > 0))
        {
            selectIntervalForm.LoadIntervals(intervals);
            setFormLocation(selectIntervalForm);
            if (selectIntervalForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                changedLunchInterval = selectIntervalForm.selectedInterval;
            }
            // Cancelling the interval dialog leaves the interval at 0, which ends the change here.
            if (changedLunchInterval == 0)
                return 0;
        }
        List<Fentevo.Domain.Lunch.LunchMenu> todayChangedAlternativeMenus = availableMenus
            .Where(am => (am.IntervalId == changedLunchInterval) && (am.Date == DateTime.Today)).ToList();
        if (todayChangedAlternativeMenus.Count == 0)
            return 0;

        frmLunchChange frmLunChange = new frmLunchChange();
        frmLunChange.LoadMenus(todayChangedAlternativeMenus);
        setFormLocation(frmLunChange);
        if (frmLunChange.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
            changedMenuId = frmLunChange.selectedLunchMenu;
        }
        if (changedMenuId == 0)
            return 0;

        // A new served record, dated now, for the chosen interval and this place. It is saved only
        // to the local cache here, not directly to Codeks.
        LunchMenuServedData lunchData = new LunchMenuServedData();
        lunchData.MenuId = changedMenuId;
        lunchData.UserId = UserId;
        lunchData.TimeServed = DateTime.Now;
        lunchData.IntervalId = changedLunchInterval;
        lunchData.PlaceId = Configuration.PlaceId;
        lunchData.CacheId = 0;
        Repository.SaveServedLunchToCache(lunchData);
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "ChangeUserServedMeal OUT");
        return changedMenuId;
    }

    private void lblCookUser_Click(object sender, EventArgs e)
    {
        // Forwards a label click to its parent panel so the whole tile reacts to a click.
        Label l = (Label)sender;
        pnlCookUser_Click(l.Parent, e);
    }

    private void pnlCookUser_Click(object sender, EventArgs e)
    {
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "pnlCookUser_Click IN");
        Panel pnl = (Panel)sender;
        // The panel's data is found by matching the owner panel's Name to the clicked panel.
        var data = servedMenuDatas.FirstOrDefault(smd => smd.GetOwner().Name == pnl.Name);
        if ((data != null) && (data.userId > 0))
        {
            int curId = data.userId;
            int selectedMenuId = ChangeUserServedMeal(curId);
            if (selectedMenuId > 0)
            {
                Fentevo.Domain.Lunch.LunchMenu selected = availableMenus.FirstOrDefault(am => am.Id == selectedMenuId);
                string menuTitle = selected?.Title;
                string menuPrice = selected?.Price.ToString("F");

                // Looked up again by Id after the modal dialogs, since the list may have changed
                // while they were open. If the entry is gone, the labels are skipped but the
                // cached change and the log still happen.
                data = servedMenuDatas.FirstOrDefault(smds => smds.Id == data.Id);
                if (data != null)
                {
                    data.menuTitle = menuTitle;
                    foreach (Control c in data.ownerPanel.Controls)
                    {
                        if (c.Name.Contains("lblCookMenuTitle"))
                        {
                            var l = (Label)c;
                            l.Text = menuTitle;
                            continue;
                        }
                        if (c.Name.Contains("lblCookUserPrice"))
                        {
                            var l = (Label)c;
                            l.Text = menuPrice;
                            continue;
                        }
                    }
                }
                log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "Changed user with Id: " + curId.ToString() + " served lunch to LunchMenuId: " + selectedMenuId.ToString());
            }
        }
        log.LogMessage((LogMessagesEnum)MessageLog.InfoTravelLogging + 4, "pnlCookUser_Click OUT");
    }
}
