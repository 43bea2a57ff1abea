/*
 * Handles card swipes at the lunch terminal. For each swipe it resolves the diner and shows them
 * on the ordering screen, the cook's served list or both, depending on the login mode. It then
 * fetches their ordered menus and records the served lunch through background workers. Form fields
 * such as currentUserId, currentUserOrderedMenuId, hasAllreadyEaten and currentUserLunchRetrieved
 * are shared state: GetCards sets them, the ordered-menus completion handler fills them in, and
 * CurrentUserShownTimer_OnElapsed clears them along with the date range and any open dialog.
 * Ordering from a day panel goes through OrderMenu, which may ask for a replacement menu and an
 * arrival time before handing the request to a worker; that worker's completion updates the cached
 * orders and highlights. UI methods called from another thread re-run themselves on the form's
 * thread through Invoke with a matching delegate.
 */
using Fentevo.CustomComponents;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.FentevoLib;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using Fentevo.Lunch.Client.Win.Properties;
using Fentevo.Rest.Services.Apps.Lunch;
using Fentevo.Rest.Shared.Responses;
using FentevoHardware;
using FentevoHardware.Definitions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CopyableMessageBox = Fentevo.CustomComponents.CopyableMessageBox;
using Logger = Fentevo.FentevoLib.Logger;

namespace Fentevo.Lunch.Client.Win
{
    public partial class MainForm : Form
    {
        #region CARD_EVENT
        public void GetCards(List<FentevoEvent> events)
        {
            try
            {               
                foreach (var cardEvent in events)
                {
                    log.LogMessage(Logger.Message.CARD_EVENT, "Processing card event: " + cardEvent.UserToken + " event time: " + cardEvent.Time.ToString(), "", "GetCards", null, 10);

                    // Get user                    
                    LcUser user = AppLogic.Repository.GetLocalUser(cardEvent.UserToken);

                    // A card with no local user gets a placeholder named from the unknown and
                    // userKeyword texts, so the screens still react to the swipe; its Id and
                    // VisitorId are whatever a new LcUser holds.
                    if (user == null)
                    {
                        user = new LcUser();
                        user.Lastname = unknown;
                        user.Firstname = userKeyword;

                        log.LogMessage(Logger.Message.CARD_EVENT, "Card " + cardEvent.UserToken + " was not found in the database", "", "GetLocalUser", null, 10);
                    }

                    if (user != null)
                    {
                        // A start time other than MinValue means another user is still on screen.
                        // Running the timeout handler now clears that user, closes their dialogs
                        // and resets the dates before the new user is drawn.
                        if (currentUserShownTimerStarted != DateTime.MinValue)
                        {
                            // First hide previous user before showing current
                            CurrentUserShownTimer_OnElapsed(null);
                        }

                        // The ordered-menus completion handler and OrderMenu read these fields.
                        // currentUserOrderedMenuId and currentUserLunchRetrieved stay 0 and false
                        // until that handler runs for this swipe.
                        currentUserShownTimerStarted = DateTime.Now;
                        currentUserId = user.Id;
                        currentVisitorId = user.VisitorId;
                        currentUserSelectedInterval = currentIntervalId;

                        currentUserOrderedMenuId = 0;
                        currentUserLunchRetrieved = false;

                        // User and UserAndCook show the name on the ordering screen, and Cook and
                        // UserAndCook push it onto the cook's served list, so UserAndCook does
                        // both.
                        if ((AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.User)
                            || (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.UserAndCook))
                        {
                            ShowUserNameOrdering(user, false);
                        }

                        if ((AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.Cook)
                            || (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.UserAndCook))
                        {
                            ShowUserNameCook(user, false);
                        }




                        if ((AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.Cook)
                           || (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.UserAndCook))
                        {
                            // This is the served-lunch record for the cook screens; it keeps the
                            // card event's own time as the serving time rather than the time it is
                            // processed here.
                            LunchMenuServedData lunchMenu = new LunchMenuServedData()
                            {
                                MenuId = 0, // First time used to show Visitors without predefined menu - return 0 for default selected menu to show - 0 means name color get default
                                UserId = user.Id,
                                VisitorId = user.VisitorId,
                                TimeServed = cardEvent.Time,
                                IntervalId = currentIntervalId,
                                PlaceId = AppLogic.Configuration.PlaceId,
                                Card = cardEvent.UserToken,
                                CacheId = 0
                            };

                            // Save served lunch locally first
                            long localId = AppLogic.Repository.SaveServedLunchToCache(lunchMenu);

                            // Start GetOrderedMenusAsync with timeout ~ 1,5 seconds
                            DateTime timerDT = DateTime.Now.AddMilliseconds(AppLogic.Configuration.backgroundWorkerTimeout);
                            GetBackgroundMenus(ref timerDT, user);

                            lunchMenu.CacheId = localId; // To update status of saved cache lunch

                            // hasAllreadyEaten and currentUserOrderedMenuId are written by
                            // backgroundGetOrderedMenus_RunWorkerCompleted. If that has not yet
                            // run for this swipe, the menu id is still the 0 set above and the
                            // eaten flag holds the value it had before.
                            if (!hasAllreadyEaten) // Show if it has not been already served
                            {
                                // With no ordered menu for today and a user Id above 0,
                                // ChangeLunchInvoke gets the record by reference and may replace
                                // it. Otherwise the record takes the ordered menu id, which
                                // RefreshLunchStatuses below also receives.
                                if ((currentUserOrderedMenuId == 0) && (user.Id > 0))
                                {
                                    ChangeLunchInvoke(ref lunchMenu);
                                }
                                else
                                {
                                    lunchMenu.MenuId = currentUserOrderedMenuId;
                                }
                            }

                            // timeout since very beggining 
                            // allow ~3 seconds to background workers otherwise display no orders for user
                            timerDT = DateTime.Now.AddMilliseconds(AppLogic.Configuration.backgroundWorkerTimeout * 2);
                            // Polls every 100 ms, blocking this thread, until the save worker is
                            // free, the ordered menus have arrived or the deadline passes. With a
                            // timeout of 1500 ms that is at most 3000 ms, about 30 polls. Arrival
                            // of the menus ends the wait even while the worker is still busy.
                            while (backgroundSaveServedLunch.IsBusy && (DateTime.Now < timerDT) && (currentUserLunchRetrieved == false))
                            {
                                log.LogMessage(Logger.Message.TASK_BUSY, "backgroundSaveServedLunch task busy - waiting", "", "GetCards", null, 3);
                                Thread.Sleep(100);                              
                            }

                            // A busy BackgroundWorker cannot take a second RunWorkerAsync. In that
                            // case the record is only written to the local cache again, and the
                            // worker does not run for this swipe.
                            if (!backgroundSaveServedLunch.IsBusy)
                            {
                                backgroundSaveServedLunch.RunWorkerAsync(lunchMenu);
                            }
                            else
                            {
                                localId = AppLogic.Repository.SaveServedLunchToCache(lunchMenu);                                

                                if (localId > 0)
                                {                                    
                                    log.LogMessage(Logger.Message.MENU_FORM_ERROR, "Can't save served lunch to Codeks - previous background task busy. Local save: " + localId.ToString() , "");
                                }                                
                            }

                            RefreshLunchStatuses(lunchMenu.MenuId, false);


                        }

                        // In User mode the interval dialog opens on the form's thread after the
                        // menus are requested. The interval held for this user then becomes the
                        // form's current interval.
                        if (AppLogic.Configuration.LoginMode == AppLogic.Configuration.LoginModes.User)
                        {
                            DateTime timerDT = DateTime.Now.AddMilliseconds(AppLogic.Configuration.backgroundWorkerTimeout);
                            GetBackgroundMenus(ref timerDT, user);

                            ShowUserSelectIntervalOnCardEvent();
                            currentIntervalId = currentUserSelectedInterval;
                        }

                        log.LogMessage(Logger.Message.FUNCTION_IN, "GetCards -> User successfully processed", "");
                        // ShowUserNameCook stores this id with the row it moves down on the next
                        // swipe, so each history row is tied to the user who was shown in it.
                        previousUserId = currentUserId;

                    }                    

                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the loop, so an exception also drops the remaining events
                // of this batch.
                log.LogMessage(Logger.Message.CARD_EVENT_ERROR, "Failed to process event", ex);
            }

        }

        #endregion Events

        #region Additional functions

        /// <summary>
        /// Opens the exit dialog modally in the form's current language, the same as clicking the
        /// exit label.
        /// </summary>
        private void pnlCookCurrentLunchInterval_Click(object sender, EventArgs e)
        {
            frmExit fe = new frmExit();

            fe.language = this.language;

            fe.ShowDialog();
            
        }
        /// <summary>
        /// Closes the main form directly, without going through the exit dialog.
        /// </summary>
        private void pnlExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblExit_Click(object sender, EventArgs e)
        {
            frmExit fe = new frmExit();

            fe.language = this.language;
            fe.ShowDialog();
        }


        /// <summary>
        /// Moves itself to the UI thread through a synchronous Invoke when needed. The swipe path
        /// passes clearMenu false. The timeout path passes true, which also blanks the
        /// ordered-lunch and timer labels and removes the highlights from every day panel.
        /// </summary>
        private void ShowUserNameOrdering(LcUser user, bool clearMenu)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Started function ShowUserNameOrdering", "");

            if (lblCurrentUser.InvokeRequired)
            {
                ShowUserCallback d = ShowUserNameOrdering;

                this.Invoke(d, new object[] { user, clearMenu });
            }
            else
            {
                lblCurrentUser.Text = user.Lastname + " " + user.Firstname;

                SetConfirmOrderText(stopOrdering);
                
                if (clearMenu)
                {
                    lblUserOrderedLunch.Text = String.Empty;
                    lblCurrentUserTimer.Text = String.Empty;
                    

                    for (int index = 0; index < dayPanelDatas.Count; index++)
                    {
                        dayPanelDatas[index].DeHilightSelectedMenus();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Formats the shown range as day.month. - day.month.; a start of 3 March and a stop of 8
        /// March give 3.3. - 8.3. When the stop comes from ClearAndResetShownMenues it is the day
        /// after the last shown date.
        /// </summary>
        private void ShowSelectedOrderingPeriod()
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Started function ShowSelectedOrderingPeriod", "");

            if (lblSelectedPeriod.InvokeRequired)
            {
                ShowOrderingPeriod sop = ShowSelectedOrderingPeriod;

                this.Invoke(sop, new object[] {});
            }
            else
            {
                this.lblSelectedPeriod.Text = dateShowingStart.Day.ToString() + "." + dateShowingStart.Month.ToString() + ". - " 
                    + dateShowingStop.Day.ToString() + "." + dateShowingStop.Month.ToString() + ".";
            }
        }

        /// <summary>
        /// Keeps the cook's list of recent servings. The first row's labels are captured with
        /// previousUserId before they are overwritten, the stored entries shift one place down with
        /// the one at index 8 dropped, and the capture becomes entry 0. Entry i is bound to control
        /// i + 2 and drawn in label row i + 1, so the capture appears right under the first row,
        /// which is then reset to the new user.
        /// </summary>
        private void ShowUserNameCook(LcUser user, bool clearMenu)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function ShowUserNameCook", "");

            if (lblCookUser1.InvokeRequired)
            {
                ShowUserCallback d = ShowUserNameCook;

                this.Invoke(d, new object[] { user, clearMenu });
            }
            else
            {
                // servedMenuDataId++ gives each capture the next running id. The capture must be
                // built before the first row's labels change below, or it would copy the new user
                // instead of the previous one.
                ServedMenusData smd = new ServedMenusData(
                            servedMenuDataId++,
                            previousUserId,
                            lblCookUser1.Text,
                            lblCookMenuTitle1.Text,
                            DateTime.Now,
                            lblCookUserPrice1.Text
                    );
                
                // Move each row one cell down in order to leave first empty for new incoming data                    
                for (int i = 8; i > 0; i--)
                {
                    // Walks upward from the bottom so each entry is copied before its own slot is
                    // overwritten; walking downward would spread entry 0 into every slot.
                    servedMenuDatas[i] = servedMenuDatas[i - 1];
                    servedMenuDatas[i].SetOwner(GetServedMenuDataControl(i + 2));
                    
                }

                smd.SetOwner(GetServedMenuDataControl(2));
                servedMenuDatas[0] = smd;

                // Now refresh all servedMenuDatas


                for (int i = 9; i > 0; i--)
                {
                    // A null name, title or price shows as empty text, and the price label is
                    // hidden whenever the price is empty.
                    cookUserLabels[i].Text = servedMenuDatas[i - 1].name ?? "";
                    cookUserLabels[i].BackColor = servedMenuDatas[i - 1].NameColor;
                    cookUserMenuLabels[i].Text = servedMenuDatas[i - 1].menuTitle ?? "";

                    cookUserPriceLabels[i].Text = servedMenuDatas[i - 1].price ?? "";
                    cookUserPriceLabels[i].BackColor = servedMenuDatas[i - 1].NameColor;
                    cookUserPriceLabels[i].Visible = !string.IsNullOrEmpty(servedMenuDatas[i - 1].price);
                }

                // actually update first cell to show new data on first row
                lblCookUser1.Text = user.Lastname + " " + user.Firstname;
                // The first row shows the waitingForData text in the default colour until
                // ShowOrderedMenu, SetUserScheduledArrival and SetUserLunchPrice fill it in.
                lblCookMenuTitle1.Text = waitingForData;
                lblCookUser1.BackColor = AppLogic.Configuration.DefaultUserMealColor;

                lblCookUserPrice1.Visible = false;
                lblCookUserPrice1.BackColor = AppLogic.Configuration.DefaultUserMealColor;
                lblCookUserPrice1.Text = "";
            }
            
        }

        /// <summary>
        /// Appends the arrival time to the name in the cook's first row, e.g. Lastname Firstname
        /// (11:30). It adds to whatever text is there, so it must follow ShowUserNameCook for the
        /// same swipe.
        /// </summary>
        public void SetUserScheduledArrival(string scheduleTime)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function SetUserScheduledArrival", "");
            if (lblCookUser1.InvokeRequired)
            {
                ShowUserScheduleCallback d = SetUserScheduledArrival;

                this.Invoke(d, new object[] { scheduleTime });
            }
            else
            {
                this.lblCookUser1.Text += string.Format(" ({0})", scheduleTime);
            }
        }

        /// <summary>
        /// Shows a self-pay price and colours both the price and the name label with
        /// SelfPayMealColor, replacing the default colour that ShowUserNameCook set.
        /// </summary>
        public void SetUserLunchPrice(string lunchPrice)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function SetUserLunchPrice", "");
            if (lblCookUserPrice1.InvokeRequired)
            {
                ShowUserLunchPriceCallback d = SetUserLunchPrice;

                this.Invoke(d, new object[] { lunchPrice });
            }
            else
            {
                this.lblCookUserPrice1.Text = lunchPrice;
                this.lblCookUserPrice1.BackColor = AppLogic.Configuration.SelfPayMealColor;
                this.lblCookUser1.BackColor = AppLogic.Configuration.SelfPayMealColor;
                this.lblCookUserPrice1.Visible = true;
            }
        }

        /// <summary>
        /// Cancels the arrival-schedule dialog on the UI thread; the timeout path uses it so no
        /// dialog stays open for the next user.
        /// </summary>
        public void HideScheduleDialogForm()
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function HideScheduleDialogForm", "");
            if (this.scheduleArrivalForm.InvokeRequired)
            {
                HideDialogFormCallback d = HideScheduleDialogForm;

                this.Invoke(d, new object[] { });
            }
            else
            {
                this.scheduleArrivalForm.CancelOnTimeout();
            }
        }

        /// <summary>
        /// Same pattern as HideScheduleDialogForm, for the interval dialog.
        /// </summary>
        public void HideSelectIntervalDialogForm()
        {
            if (this.selectIntervalForm.InvokeRequired)
            {
                HideDialogFormCallback d = HideSelectIntervalDialogForm;

                this.Invoke(d, new object[] { });
            }
            else
            {
                this.selectIntervalForm.CancelOnTimeout();
            }
        }

        /// <summary>
        /// Same pattern as HideScheduleDialogForm, for the lunch-change dialog.
        /// </summary>
        public void HideLunchChangeDialogForm()
        {
            if (this.lunchChangeForm.InvokeRequired)
            {
                HideDialogFormCallback d = HideLunchChangeDialogForm;

                this.Invoke(d, new object[] { });
            }
            else
            {
                this.lunchChangeForm.CancelOnTimeout();
            }
        }


        /// <summary>
        /// Calls Invoke without checking InvokeRequired; on the UI thread Control.Invoke runs the
        /// delegate directly, so this works from either thread and waits until the dialog code
        /// returns.
        /// </summary>
        public void ShowUserSelectIntervalOnCardEvent()
        {
            ShowUserSelectIntervalCallback d = ShowUserSelectInterval;

            this.Invoke(d, new object[] { });
        }

        public void ShowUserSelectInterval()
        {
            // Call same function as when user clicked on user selected interval
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running funtion ShowUserSelectInterval", "");
            lblUserSelectedInterval_Click(this, new EventArgs());
        }

        /// <summary>
        /// Ends the shown user's session: the ids go to 0 and the ordering screen shows the
        /// awaitingRegistration placeholder with menus cleared. MinValue then marks that no user is
        /// shown, which GetCards checks before drawing a new one. After that, open dialogs are
        /// cancelled, the dates return to offset 0 and the current interval is shown. stateInfo is
        /// not read; GetCards calls this with null.
        /// </summary>
        private void CurrentUserShownTimer_OnElapsed(Object stateInfo)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function CurrentUserShownTimer_OnElapsed", "");

            // Clear current users
            currentUserId = 0;
            currentVisitorId = 0;
            // clear formular, clear user data

            LcUser user = new LcUser();
            user.Lastname = awaitingRegistration;

            ShowUserNameOrdering(user, true);

            currentUserShownTimerStarted = DateTime.MinValue;
            HideScheduleDialogForm();
            HideSelectIntervalDialogForm();
            HideLunchChangeDialogForm();

            // Put back menus, Clear changed dates, weeks

            ClearAndResetShownMenues();
            ShowCurrentInterval();
            SetConfirmOrderText(string.Empty);
        }

        /// <summary>
        /// Does nothing, not even a reload, when offset 0 is the only entry. Otherwise offset 0
        /// must be present and hold at least one date, since its first and last entries are read.
        /// </summary>
        private void ClearAndResetShownMenues()
        {
            // Clear menues to show and parameters in DatesPerOffset to default
            if (DatesPerOffset.Keys.Count > 1)
            {
                // The keys are copied to a list first, so removals do not happen while the key
                // collection itself is being enumerated.
                List<int> keys = DatesPerOffset.Keys.ToList();
                foreach (int i in keys)
                {
                    if (i != 0) // Keep only offset 0
                        DatesPerOffset.Remove(i);
                }

                shownDates = DatesPerOffset[0];

                dateShowingStart = shownDates[0];
                // The stop is one day past the last shown date; dates 3 to 7 March give a stop of
                // 8 March.
                dateShowingStop = shownDates[shownDates.Count - 1].AddDays(1);

                this.currentDateOffset = 0;

                ReloadShownLunches();

            }

        }



        /// <summary>
        /// Only restarts the shown period while a user is on screen, so it cannot mark a reset
        /// screen as showing someone.
        /// </summary>
        private void ExtendCurrentUserShownTimer()
        {
            if (currentUserId !=  0)
                currentUserShownTimerStarted = DateTime.Now;
        }

        #endregion

        #region background getOrdered menus
        /// <summary>
        /// Runs on the worker thread and only queries. The user comes in as the worker argument and
        /// the response goes out as e.Result. The window runs from the day before dateShowingStart
        /// to 30 days after it; a start of 3 March asks for 2 March to 2 April.
        /// </summary>
        private void backgroundGetOrderedMenus_DoWork(object sender, DoWorkEventArgs e)
        {
            log.LogMessage(Logger.Message.CARD_EVENT, "backgroundGetOrderedMenus_DoWork IN", "");

            Stopwatch sw = new Stopwatch();
            sw.Start();

            LcUser user = (LcUser)e.Argument;

            e.Result = AppLogic.Repository.GetOrderedMenuIds(user.Id, dateShowingStart.AddDays(-1), dateShowingStart.AddDays(30), user.VisitorId);

            sw.Stop();

            log.LogMessage(Logger.Message.CARD_EVENT, "backgroundGetOrderedMenus_DoWork OUT, took: " + sw.ElapsedMilliseconds.ToString() + " ms", "");

        }

        /// <summary>
        /// Ignores a null list. Each day panel gets the current user id and only the entries whose
        /// Date equals its DataDate exactly, so the time parts must match as well.
        /// </summary>
        private void HilightAllSelectedMenus(List<LunchGetOrderedMenuIdData> menuIds)
        {
            if (menuIds == null) return;

            for (int index = 0; index < dayPanelDatas.Count; index++)
            {
                dayPanelDatas[index].HilightSelectedMenus(currentUserId,
                    menuIds.Where(mi => mi.Date == dayPanelDatas[index].DataDate).ToList());
            }
            

        }

        /// <summary>
        /// Puts the same title on the ordering screen and the cook's first row, replacing
        /// waitingForData, and the description under the cook row.
        /// </summary>
        private void ShowOrderedMenu(string menuTitle, string menuDescription)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Running function ShowOrderedMenu", "");

            if (lblCurrentUser.InvokeRequired)
            {
                ShowOderedMenusCallback d = ShowOrderedMenu;

                this.Invoke(d, new object[] { menuTitle, menuDescription });
            }
            else
            {
                lblUserOrderedLunch.Text = menuTitle;
                lblCookMenuTitle1.Text = menuTitle;
                lblCookUser1MealDescription.Text = menuDescription;
            }
        }

        /// <summary>
        /// Consumes the ordered-menus result for the user now on screen, looked up again by
        /// currentUserId. It sets currentUserOrderedMenuId and hasAllreadyEaten, which GetCards
        /// reads, and keeps the whole list for redraws and for the order completion to patch. It
        /// then sets currentUserLunchRetrieved, which ends GetCards' wait.
        /// </summary>
        private void backgroundGetOrderedMenus_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {           
            log.LogMessage(Logger.Message.BG_GET_MENU_COMPLETED, "backgroundGetOrderedMenus_RunWorkerCompleted IN", "");

            // Despite their names, mealDescription ends up holding the menu Title and mealTitle
            // the LunchDesc. ShowOrderedMenu receives them in that order, so the title reaches the
            // title labels.
            string mealDescription = noOrderedLunch;
            string mealTitle = "";


            LcUser user = AppLogic.Repository.GetLocalUserById(currentUserId);

            currentUserOrderedMenuId = 0;
            hasAllreadyEaten = false;
            bool showArrivalTime = false;
            string arrivalScheduleTime = "00:00";
            string userMealPrice = "0";


            LunchGetOrderedMenuIdsResponse result = (LunchGetOrderedMenuIdsResponse)e.Result;

            // The list covers the whole date window, not only today, so highlights can be redrawn
            // and backgroundOrderMenu_RunWorkerCompleted can swap a single day's entries.
            currentUserOrderedMenuIds = result.OrderedMenuIds; // OrderedMenuIds ga potrebuješ zato, ker nemoreš kar ukazat da te datume stara na Null

            if (result.Status == ServiceOperationStatus.OK)
            {               
                log.LogMessage(Logger.Message.FUNCTION_IN, "backgroundGetOrderedMenus Retrieved " + currentUserOrderedMenuIds.Count.ToString() + " menus","");

                // Only an entry for today in the current interval counts as today's lunch; if its
                // menu is not in availableMenus, the text stays noOrderedLunch.
                LunchGetOrderedMenuIdData todayMenuId = currentUserOrderedMenuIds.Find(mi => mi.Date == DateTime.Today.Date && mi.IntervalId == currentIntervalId);
                if (todayMenuId != null)
                {
                    LunchMenu menuToday = availableMenus.Find(m => m.Id == todayMenuId.MenuId);
                    if (menuToday != null)
                    {
                        mealDescription = menuToday.Title;
                        mealTitle = menuToday.LunchDesc;
                        currentUserOrderedMenuId = menuToday.Id;

                        // Status 2 sets the eaten flag, which makes GetCards skip choosing a menu,
                        // and appends the alreadyServed text.
                        if (todayMenuId.LunchStatus == 2)
                        {
                            hasAllreadyEaten = true;
                            mealDescription = mealDescription + " " + alreadyServed;
                        }

                        // Show schedule and price only for unserved lunch
                        if (todayMenuId.ScheduleId > 0)
                        {
                            showArrivalTime = true;                            
                            try
                            {
                                LunchSchedule arrivalSchedule = arrivalSchedules.FirstOrDefault(arrivalSch => arrivalSch.Id == todayMenuId.ScheduleId);

                                if (arrivalSchedule != null)
                                {
                                    int minutesArr = arrivalSchedule.Minutes;
                                    // Minutes become HH:MM: 690 gives 690 / 60 = 11 and 690 % 60 =
                                    // 30, shown as 11:30. An id with no matching schedule leaves
                                    // 00:00.
                                    arrivalScheduleTime = String.Format("{0:00}:{1:00}", minutesArr / 60, minutesArr % 60);
                                }
                            }
                            catch (Exception exc)
                            {
                                log.LogMessage(Logger.Message.MENU_FORM_ERROR, "Failed to retrieve lunch schedule", exc);
                                showArrivalTime = false;
                            }
                        }

                        //Sprememba dodatno, da je na zaslonu kuharice viden na e pri e malici
                        if (user != null && user.SelfPay)
                        {
                            // The F format gives fixed-point with the culture's default decimals,
                            // so 3.5 shows as 3.50 when that default is two.
                            userMealPrice = menuToday.Price.ToString("F");
                        }
                    }
                }                
            }
            else
            {
                log.LogMessage(Logger.Message.FUNCTION_IN, "Failed get order result: " + result.Status.ToString() + " " + result.Message, "", "backgroundGetOrderedMenus_RunWorkerCompleted", null, -1);
                
                // On failure the texts show cantGetOrdersData, and the modal error box holds this
                // handler until it is closed, so currentUserLunchRetrieved is set only after that.
                mealDescription = cantGetOrdersData;
                mealTitle = "";
                CopyableMessageBox.CopyableMessageBox msg = new CopyableMessageBox.CopyableMessageBox("", result.Message,
                    "Napaka naročanja", Point.Empty, CopyableMessageBox.MessageIcon.Error);
                setFormLocation(msg);
                msg.ShowDialog();
            }

            log.LogMessage(Logger.Message.BG_GET_MENU_COMPLETED, "backgroundGetOrderedMenus Served lunch: " + mealDescription + " - " + mealTitle, "");

            // Both calls append to or recolour the cook's first row, so they rely on
            // ShowUserNameCook having drawn this user there.
            if (showArrivalTime)
            {
                SetUserScheduledArrival(arrivalScheduleTime);
            }

            if (user != null && user.SelfPay)
            {
                SetUserLunchPrice(userMealPrice);
            }

            currentUserLunchRetrieved = true;
            
            ShowOrderedMenu(mealDescription, mealTitle);
            // If a failed answer carries no list, HilightAllSelectedMenus skips highlighting
            // through its null check.
            HilightAllSelectedMenus(currentUserOrderedMenuIds);

            log.LogMessage(Logger.Message.BG_GET_MENU_COMPLETED, "backgroundGetOrderedMenus_RunWorkerCompleted OUT", "");
        }

        /// <summary>
        /// Its signature matches DayPanelData.OrderMenuCallback, through which day panels pass
        /// clicks, and it does nothing for a userId of 0 or below. On the UI thread it runs an
        /// optional menu swap, then an optional arrival-schedule choice, then hands the request to
        /// backgroundOrderMenu.
        /// </summary>
        private void OrderMenu(int userId, DateTime date, int menuId, bool isSelected, int menuGroupId)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "Order Menu IN", "");           

            if (userId > 0)
            {
                // Both dialogs are shown modally below, so the whole call moves to the form's
                // thread when either needs it, re-entering with the same arguments.
                if (scheduleArrivalForm.InvokeRequired || lunchChangeForm.InvokeRequired)
                {
                    DayPanelData.OrderMenuCallback d = OrderMenu;

                    this.Invoke(d, new object[] { userId, date, menuId, isSelected, menuGroupId});
                }
                else
                {
                    // If we passed first checks then we are in that interval and need to load schedule times
                    ExtendCurrentUserShownTimer();

                    // For swaping menus, show choose menu dialog form and wait for result before you can place an order
                    if (menuGroupId > 0)
                    {
                        // Offers the menus of the same group on the same date with the clicked one
                        // preselected. menuId is cleared so that only a confirmed choice is
                        // ordered, and cancelling returns without ordering.
                        List<LunchMenu> menus = availableMenus.Where(am => am.MenuGroupId == menuGroupId && am.Date == date).ToList();

                        lunchChangeForm.currentSelectedLunchMenu = menuId;
                        lunchChangeForm.LoadMenus(menus);
                        setFormLocation(lunchChangeForm);

                        menuId = 0;

                        if (lunchChangeForm.ShowDialog() == DialogResult.OK)
                        {
                            menuId = lunchChangeForm.selectedLunchMenu;
                        }else
                        {
                            if (menuId == 0) return;
                        }
                    }

                    

                    int arrivalScheduleId = 0;

                    // An arrival time is asked only when the configuration requires one and
                    // isSelected is false. If the user's interval has no schedules the order goes
                    // on with schedule id 0, while cancelling the dialog drops the order.
                    if ((AppLogic.Configuration.RequireArrivalSchedule) && (!isSelected))
                    {
                        // More then one schedule can exist
                        List<LunchSchedule> lunchSchedList = arrivalSchedules.Where(sch => sch.IntervalId == currentUserSelectedInterval).ToList();

                        if (lunchSchedList != null)
                        {
                            if (lunchSchedList.Count > 0)
                            {
                                scheduleArrivalForm.LoadSchedules(lunchSchedList);
                                setFormLocation(scheduleArrivalForm);

                                if (scheduleArrivalForm.ShowDialog() == DialogResult.OK)
                                {
                                    arrivalScheduleId = scheduleArrivalForm.selectedSchedule;

                                    // Need to extend timer because schedule form was active probably 10 seconds or more 
                                    ExtendCurrentUserShownTimer();
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }
                    }

                    LunchMenuOrderRequest orderRequest = new LunchMenuOrderRequest()
                    {
                        UserId = userId,
                        Date = date,
                        MenuId = menuId,
                        ScheduleId = arrivalScheduleId
                    };

                    // The date travels beside the request so the completion handler can place its
                    // message by that day's panel even when the answer carries no entries.
                    Tuple<LunchMenuOrderRequest, DateTime> orderData = new Tuple<LunchMenuOrderRequest, DateTime>(orderRequest, date);


                    // timeout since very beggining 
                    // allow ~3 seconds to background workers otherwise display update failed
                    DateTime timerDT = DateTime.Now.AddMilliseconds(AppLogic.Configuration.backgroundWorkerTimeout * 2);
                    // Waits at most twice the worker timeout, which is 3000 ms in 100 ms steps
                    // with a timeout of 1500 ms. If the worker is still busy then, this order is
                    // only logged and never sent.
                    while (backgroundOrderMenu.IsBusy && (DateTime.Now < timerDT))
                    {
                        log.LogMessage(Logger.Message.TASK_BUSY, "backgroundOrderMenu task busy - waiting", "", "GetCards", null, 3);
                        // The earlier order's completion is posted to this thread and frees the
                        // worker only when it runs.
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }

                    if (!backgroundOrderMenu.IsBusy)
                    {
                        backgroundOrderMenu.RunWorkerAsync(orderData);
                    }else
                    {
                        log.LogMessage(Logger.Message.MENU_FORM_ERROR, "Can't save ordered menu, background task busy.", "");
                    }

                }

            }

            log.LogMessage(Logger.Message.FUNCTION_IN, "Order Menu OUT", "");

        }

        /// <summary>
        /// Saves on the worker thread and returns the service response paired with the ordered
        /// date.
        /// </summary>
        private void backgroundOrderMenu_DoWork(object sender, DoWorkEventArgs e)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "backgroundOrderMenu_DoWork IN", "");

            Tuple<LunchMenuOrderRequest, DateTime> orderData = (Tuple<LunchMenuOrderRequest, DateTime>)e.Argument;

            LunchMenuOrderRequest req = orderData.Item1;
            e.Result = new Tuple<LunchGetOrderedMenuIdsResponse, DateTime>(
                AppLogic.Repository.SaveOrderedMenu(req.UserId, req.Date, req.MenuId, req.ScheduleId),
                orderData.Item2);

            log.LogMessage(Logger.Message.FUNCTION_IN, "backgroundOrderMenu_DoWork OUT", "");
        }

        /// <summary>
        /// On success the cached list's entries for the ordered date are replaced by those in the
        /// answer, and the panel of the first returned entry is redrawn. An empty answer still
        /// removes that day's entries but redraws no panel. OnlyOneMealPerDay shows the
        /// onlyOneMealPerDay text, and any other status shows the service message, each in a box
        /// created with the ordered day's panel position.
        /// </summary>
        private void backgroundOrderMenu_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            log.LogMessage(Logger.Message.FUNCTION_IN, "backgroundOrderMenu_RunWorkerCompleted IN", "");

            Tuple<LunchGetOrderedMenuIdsResponse, DateTime> resultData = (Tuple<LunchGetOrderedMenuIdsResponse, DateTime>)e.Result;

            LunchGetOrderedMenuIdsResponse result = resultData.Item1;

            if (result.Status == ServiceOperationStatus.OK)
            {
                // The answer lists the diner's orders of that day, which replace the ones kept
                // since the swipe, so that a redraw highlights them too.
                currentUserOrderedMenuIds?.RemoveAll(mi => mi.Date == resultData.Item2);
                currentUserOrderedMenuIds?.AddRange(result.OrderedMenuIds);

                // Update panels only if User ordered something

                if (result.OrderedMenuIds.Count > 0)
                {
                    DayPanelData dpd = dayPanelDatas.Find(dp => dp.DataDate == result.OrderedMenuIds[0].Date);

                    dpd.HilightSelectedMenus(currentUserId, result.OrderedMenuIds);
                }
            }
            else if (result.Status == ServiceOperationStatus.OnlyOneMealPerDay)
            {
                Point selectedDayPanelLocation = GetDayPanelPosition(resultData.Item2);

                CopyableMessageBox.CopyableMessageBox msg = new CopyableMessageBox.CopyableMessageBox("", onlyOneMealPerDay,
                    "Error", selectedDayPanelLocation, CopyableMessageBox.MessageIcon.Warning);
                setFormLocation(msg);
                msg.ShowDialog();
            }
            else
            {
                Point selectedDayPanelLocation = GetDayPanelPosition(resultData.Item2);

                CopyableMessageBox.CopyableMessageBox msg = new CopyableMessageBox.CopyableMessageBox("", result.Message,
                    "Napaka naročanja", selectedDayPanelLocation, CopyableMessageBox.MessageIcon.Warning);
                setFormLocation(msg);
                msg.ShowDialog();
            }

            log.LogMessage(Logger.Message.FUNCTION_IN, "backgroundOrderMenu_RunWorkerCompleted OUT", "");

        }

        #endregion
    }
}
