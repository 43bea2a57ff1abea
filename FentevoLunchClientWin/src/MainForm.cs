/*
 * Runs the main window of a lunch-ordering kiosk. It shows diners the menus for a run of upcoming
 * dates in up to seven day panels, and gives the cook a list of served rows and a
 * served-of-ordered count per menu. MainForm_Shown sets things up in order: the configuration
 * dialog if needed, the server connection, a check of the configured place, an optional login,
 * then ReloadCodeksData fills the menu, interval, date and guest fields. After that the day panel
 * objects are built and printed, the user and cook halves are shown by LoginMode, and the card
 * reader starts calling GetCards. Card-reader and worker threads reach the controls through
 * Invoke, and period navigation keeps each fetched date list in DatesPerOffset.
 */
using Fentevo.FentevoLib.Logger;
using Fentevo.FentevoLib.Translations;
using Fentevo.Lunch.Client.Win.AppLogic;
using Fentevo.Rest.Services.Apps.Lunch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.Lunch.Client.DomainCache;
using static Fentevo.Lunch.Client.Win.AppLogic.Configuration;

namespace Fentevo.Lunch.Client.Win
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set by a "-config" argument, or in MainForm_Shown when the configured place is missing
        /// or is not a lunch place; it forces the configuration dialog and the login dialog.
        /// </summary>
        private bool reconfigureLunch = false;

        private CardReader cr;
        /// <summary>
        /// Range of the menu queries: dateShowingStart is the first shown date and dateShowingStop
        /// the day after the last one, and queries begin one day before the start.
        /// </summary>
        private DateTime dateShowingStart;
        private DateTime dateShowingStop;

        /// <summary>
        /// Only replaced by ReloadCodeksData when the server returns at least one interval, so an
        /// empty answer keeps the earlier list.
        /// </summary>
        private List<Interval> intervals;
        private List<LunchSchedule> arrivalSchedules;

        /// <summary>
        /// Static, so it is shared by every instance of the form.
        /// </summary>
        private static System.Threading.Timer currentUserShownTimer;
        private DateTime currentUserShownTimerStarted;

        /// <summary>
        /// Zero means "none" for these ids; the period buttons do nothing while currentUserId is 0.
        /// </summary>
        private int currentUserId = 0;
        private int currentVisitorId = 0;
        private int currentIntervalId = 0;
        private int currentUserSelectedInterval = 0;
        private int currentUserOrderedMenuId = 0;
        private bool currentUserLunchRetrieved = false;
        private int previousUserId = 0;
        private int servedMenuDataId = 1;

        private int MealStatusTimer;
        private string language = "en";

        //Translation keywords
        private string chooseInterval = "Choose an interval";
        private string noCurrentLunch = "No lunch interval";
        private string awaitingRegistration = "Awaiting registration";
        private string noOrderedLunch = "Did not order lunch";
        private string cantGetOrdersData = "Can't get users menu from server";
        private string stopOrdering = "Stop ordering";
        private string noDefinedIntervals = "No defined intervals";
        private string unknown = "Unknown";
        private string userKeyword = "User";
        private string alreadyServed = "already served";
        private string onlyOneMealPerDay = "Lunch for this day has allready been ordered";
        private string waitingForData = "Waiting for data...";

        /// <summary>
        /// Orders of the shown diner, passed to HilightAllSelectedMenus when the panels are
        /// redrawn.
        /// </summary>
        List<LunchGetOrderedMenuIdData> currentUserOrderedMenuIds = null;

        private frmSelectInterval selectIntervalForm;
        private DateTime lastUpdatedMenus = DateTime.Now;
        private DateTime lastUpdateDay = DateTime.Today;

        /// <summary>
        /// While false, ReloadCodeksData and UpdateCodeksUserData return at once and the form runs
        /// with the empty lists set in MainForm_Shown.
        /// </summary>
        internal bool codeksConnected = false;
        private bool cardReaderConnected = false;
        private bool hasAllreadyEaten = false;
        /// <summary>
        /// True after ClearLunchStatusPanel empties the meal status panel and false once
        /// ShowCookMealStauses has drawn it.
        /// </summary>
        private bool isStatusPanelCleared = true;
        /// <summary>
        /// Key into DatesPerOffset: 0 is the first period, and each click on the next-period label
        /// adds 1.
        /// </summary>
        private int currentDateOffset = 0;
        /// <summary>
        /// Starts at DateTime.MinValue; it is set after each full or incremental user load and
        /// passed to GetCodeksUserChanges, so only later changes are fetched.
        /// </summary>
        private DateTime lastUserUpdate = DateTime.MinValue;

        /// <summary>
        /// Three parallel label lists filled in the constructor in row order, so index 0 is row 1
        /// (the top row) and index 9 is row 10.
        /// </summary>
        private List<Label> cookUserLabels;
        private List<Label> cookUserMenuLabels;
        private List<Label> cookUserPriceLabels;

        /// <summary>
        /// One entry per shown date. After sorting by date, index i is printed into the panel
        /// GetDayPanelControl(i) returns.
        /// </summary>
        private List<DayPanelData> dayPanelDatas;
        private List<LunchMenu> availableMenus;
        private List<LunchMenuType> menuTypes;
        private List<LunchMenuGroup> menuGroups;
        /// <summary>
        /// Nine entries for cook rows 2 to 10, with index 0 being row 2; row 1 is written through
        /// its own labels.
        /// </summary>
        private List<ServedMenusData> servedMenuDatas;

        private frmArrivalSchedule scheduleArrivalForm;
        private frmLunchChange lunchChangeForm;
        
        private List<DateTime> shownDates;
        /// <summary>
        /// Period offset to its list of dates. ReloadCodeksData resets it to offset 0 only, and
        /// lblNextPeriod_Click adds later offsets.
        /// </summary>
        private Dictionary<int, List<DateTime>> DatesPerOffset;

        private List<Fentevo.Rest.Services.Apps.Lunch.LunchMealStatus> mealStatuses;
        private List<Domain.Visitor> visitors;
        private List<Fentevo.Domain.Lunch.LunchUserSelectedMeal> visitorMeals;
        private frmGuests guestsForm;

        /// <summary>
        /// Display the window is placed on, chosen in the constructor.
        /// </summary>
        private Screen screen;

        private IContainer components = null;
        private SplitContainer sctUserAndCook;
        private Panel pnlOptions;
        private Panel pnlLunchSelection;
        private TableLayoutPanel tlpCookUserPanel;
        private TableLayoutPanel tlpUserDays;
        private TableLayoutPanel tlpUserOptions;
        private Panel pnlFirstDay;
        private Panel pnlSeventhDay;
        private Panel pnlSixthDay;
        private Panel pnlFifthDay;
        private Panel pnlFourthDay;
        private Panel pnlThirdDay;
        private Panel pnlSecondDay;
        private Panel pnlCurrentUserAndLunch;
        private Label lblUserOrderedLunch;
        private Label lblCurrentUser;
        private Panel pnlCookUser1;
        private Label lblCookUser1;
        private Label lblCookMenuTitle1;
        private Panel pnlCookUser2;
        private Label lblCookUser2;
        private Panel pnlCookUser3;
        private Label lblCookUser3;
        private Panel pnlCookUser4;
        private Label lblCookUser4;
        private Panel pnlCookUser5;
        private Label lblCookUser5;
        private Panel pnlCookUser6;
        private Label lblCookUser6;
        private Panel pnlCookUser7;
        private Label lblCookUser7;
        private Panel pnlCookUser8;
        private Label lblCookUser8;
        private Panel pnlCookUser9;
        private Label lblCookUser9;
        private Panel pnlCookUser10;
        private Label lblCookUser10;
        private Panel pnlSelectedPeriod;
        private Label lblSelectedPeriod;
        private Panel pnlConfirmOrder;
        private Label lblConfirmOrder;
        private Panel pnlExit;
        private Label lblExit;
        private BackgroundWorker backgroundGetOrderedMenus;
        private StatusStrip sspStatus;
        private ToolStripStatusLabel sslStatus;
        private ToolStripStatusLabel sslCurrentStatus;
        private BackgroundWorker backgroundOrderMenu;
        private Label lblCurrentUserTimer;
        private TableLayoutPanel tlpCook;
        private Panel pnlCookCurrentLunchInterval;
        private Label lblCookTime;
        private Label lblCookCurrentInterval;
        private Panel pnlPreviousUsersAndExit;
        private TableLayoutPanel tlpCookPreviousUsersAndExit;
        /// <summary>
        /// Enabled only in the User and UserAndCook modes, while timerMinutes runs in all three
        /// modes.
        /// </summary>
        private System.Windows.Forms.Timer timerCurrentUserCuntdown;
        private System.Windows.Forms.Timer timerMinutes;
        private BackgroundWorker backgroundSaveServedLunch;
        private Panel pnlUserSelectedInterval;
        private Label lblUserSelectedInterval;
        private Label lblCookMenuTitle2;
        private Label lblCookMenuTitle3;
        private Label lblCookMenuTitle4;
        private Label lblCookMenuTitle5;
        private Label lblCookMenuTitle6;
        private Label lblCookMenuTitle7;
        private Label lblCookMenuTitle8;
        private Label lblCookMenuTitle9;
        private Label lblCookMenuTitle10;
        private BackgroundWorker backgroundSyncCodeks;
        private TableLayoutPanel tlpCookSupportPanel;
        private Label lblCookGuests;
        private Panel pnlLunchMealStatuses;
        private TableLayoutPanel tlpCookUser1;
        private Panel pnlCookUser1MealDescription;
        private Label lblCookUser1MealDescription;
        private TableLayoutPanel tlpLunchPeriod;
        private Label lblPreviousPeriod;
        private Label lblNextPeriod;
        private Label lblCookUserPrice2;
        private Label lblCookUserPrice3;
        private Label lblCookUserPrice4;
        private Label lblCookUserPrice5;
        private Label lblCookUserPrice6;
        private Label lblCookUserPrice7;
        private Label lblCookUserPrice8;
        private Label lblCookUserPrice9;
        private Label lblCookUserPrice10;
        private Label lblCookUserPrice1;

        public MainForm(string [] args)
        {
            // The command-line arguments are logged joined by spaces.
            log.LogMessage(Message.LunchClientSystemMessage, "Lunch Client starting", string.Join(" ", args));
            InitializeComponent();

            Screen[] screens = Screen.AllScreens;
            
            // A configured device name picks the first screen whose device name contains it. When
            // nothing is configured or nothing matches, the primary screen is used.
            if (Fentevo.Lunch.Client.Win.AppLogic.Configuration.screenDeviceName != null)
            {
                screen = screens.FirstOrDefault(s => s.DeviceName.Contains(Fentevo.Lunch.Client.Win.AppLogic.Configuration.screenDeviceName));
            }
            if (screen == null)
            {
                screen = Screen.PrimaryScreen;
            }
            
            // Places the window at the top-left corner of the chosen screen's working area.
            Location = new Point(screen.WorkingArea.X, screen.WorkingArea.Y);

            // Only an argument that is exactly "-config" (case-sensitive) counts; any other
            // argument is ignored.
            foreach(string arg in args)
            {
                if (arg == "-config")
                {
                    reconfigureLunch = true;
                }
            }

            // The order of these lists matters: the position in the list is the cook row number
            // minus one.
            cookUserLabels = new List<Label>();
            cookUserLabels.Add(lblCookUser1);
            cookUserLabels.Add(lblCookUser2);
            cookUserLabels.Add(lblCookUser3);
            cookUserLabels.Add(lblCookUser4);
            cookUserLabels.Add(lblCookUser5);
            cookUserLabels.Add(lblCookUser6);
            cookUserLabels.Add(lblCookUser7);
            cookUserLabels.Add(lblCookUser8);
            cookUserLabels.Add(lblCookUser9);
            cookUserLabels.Add(lblCookUser10);

            cookUserMenuLabels = new List<Label>();
            cookUserMenuLabels.Add(lblCookMenuTitle1);
            cookUserMenuLabels.Add(lblCookMenuTitle2);
            cookUserMenuLabels.Add(lblCookMenuTitle3);
            cookUserMenuLabels.Add(lblCookMenuTitle4);
            cookUserMenuLabels.Add(lblCookMenuTitle5);
            cookUserMenuLabels.Add(lblCookMenuTitle6);
            cookUserMenuLabels.Add(lblCookMenuTitle7);
            cookUserMenuLabels.Add(lblCookMenuTitle8);
            cookUserMenuLabels.Add(lblCookMenuTitle9);
            cookUserMenuLabels.Add(lblCookMenuTitle10);

            cookUserPriceLabels = new List<Label>()
            {
                lblCookUserPrice1,
                lblCookUserPrice2,
                lblCookUserPrice3,
                lblCookUserPrice4,
                lblCookUserPrice5,
                lblCookUserPrice6,
                lblCookUserPrice7,
                lblCookUserPrice8,
                lblCookUserPrice9,
                lblCookUserPrice10
            };

            // Stays hidden until MainForm_Shown has chosen the mode and found a place id of 0 or
            // more.
            sctUserAndCook.Visible = false;
            
            // The dialogs are created once here and reused each time they are shown.
            scheduleArrivalForm = new frmArrivalSchedule();
            lunchChangeForm = new frmLunchChange();
            selectIntervalForm = new frmSelectInterval();
            guestsForm = new frmGuests();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            log.LogMessage(Message.LunchClientSystemMessage, "MainForm_Shown IN", "");

            // The language is read before the configuration dialog and read again after it,
            // because the dialog can change it.
            language = Fentevo.Lunch.Client.Win.AppLogic.Configuration.language;

            // The dialog appears when the ini file is missing or a reconfiguration was asked for;
            // any result but OK closes the form.
            if (!File.Exists(Fentevo.Lunch.Client.Win.AppLogic.Configuration.iniFile) || reconfigureLunch == true)
            {
                FrmConfiguration frm = new FrmConfiguration();
                frm.language = language;
                if (frm.ShowDialog() != DialogResult.OK)
                {
                    Close();
                    return;
                }
                language = Fentevo.Lunch.Client.Win.AppLogic.Configuration.language;
            }

            // Starts these collections empty, so a failed connection leaves empty lists rather
            // than null ones.
            availableMenus = new List<LunchMenu>();
            menuTypes = new List<LunchMenuType>();
            intervals = new List<Interval>();
            var locations = new List<Place>();

            //Login to CoDeks system
            codeksConnected = Repository.ConnectCodeks();

            // On a failed connection only a message is shown. Startup continues with no intervals,
            // which leads to the "no defined intervals" texts below.
            if (!codeksConnected)
            {
                log.LogMessage(Message.LunchClientError, "Login to Codeks failed!", "");
                MessageBox.Show("Login to Codeks failed, could not connect.", "Login failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                locations = Repository.GetLunchLocations();

                // Both checks only set reconfigureLunch, which then forces the login dialog so
                // another place can be picked.
                if (!locations.Exists(l => l.Id == PlaceId))
                {
                    log.LogMessage(Message.UnusableLunchLocation, "Configured client location doesn't exist, or not lunch location: [" + PlaceId + "] " + PlaceName, "", "MainForm_Shown", null, -1);
                    reconfigureLunch = true;
                }
                else if (!locations.First(l => l.Id == PlaceId).isLunchLocation)
                {
                    log.LogMessage(Message.UnusableLunchLocation, "Configured client location is not Lunch location: [" + PlaceId + "] " + PlaceName, "", "MainForm_Shown", null, -1);
                    reconfigureLunch = true;
                }

                // The login dialog gets the lunch places just loaded; cancelling it closes the
                // form.
                if (!AutomaticLogin || reconfigureLunch == true)
                {
                    Login Login = new Login(locations, language);
                    if (Login.ShowDialog() != DialogResult.OK)
                    {
                        Close();
                        return;
                    }
                }
                ReloadCodeksData();
            }

            // Days are hidden before the day panel data is built and printed.
            if(ForSmallerScreen)
            {
                HideDaysForSmallScreen();
            }

            // If no shown dates were loaded (for example, no connection), CreateDayPanelDatas
            // falls back to days starting today.
            CreateDayPanelDatas();
            CreateServedMenuDatas();

            if (intervals != null && intervals.Count > 0)
            {
                // User mode keeps the diner's own chosen interval, while the cook and combined
                // modes use setCurrentInterval.
                if (LoginMode == LoginModes.User)
                {
                    UpdateOrSetUserCurrentInterval();
                }
                else
                {
                    setCurrentInterval();
                }
            }
            else
            {
                SetCookCurrentIntervalText(noDefinedIntervals);
                SetUserSelectedIntervalText(noDefinedIntervals);
            }

            // With a negative place id the split container stays hidden and the timers stay off.
            if (PlaceId >= 0)
            {
                switch (LoginMode)
                {
                    // Panel1 is the diner's half and Panel2 the cook's half, going by which timers
                    // each mode enables.
                    case LoginModes.User:
                        sctUserAndCook.Panel1Collapsed = false;
                        sctUserAndCook.Panel2Collapsed = true;
                        sctUserAndCook.Visible = true;
                        timerCurrentUserCuntdown.Enabled = true;
                        timerMinutes.Enabled = true;
                        break;
                    case LoginModes.Cook:
                        sctUserAndCook.Panel1Collapsed = true;
                        sctUserAndCook.Panel2Collapsed = false;
                        sctUserAndCook.Visible = true;
                        timerMinutes.Enabled = true;
                        break;
                    case LoginModes.UserAndCook:
                        sctUserAndCook.Panel1Collapsed = false;
                        sctUserAndCook.Panel2Collapsed = false;
                        sctUserAndCook.Visible = true;
                        timerMinutes.Enabled = true;
                        timerCurrentUserCuntdown.Enabled = true;
                        break;
                }

                // Keywords are translated before the panels are set up and the menus printed, so
                // those texts use the configured language.
                TranslateKeywords();

                SetUpCookAndUserPanels();

                AddAvailableMenusToPanels();
            }

            // A card reader failure is logged and shown in the status bar, and the form then runs
            // without card input.
            try
            {
                cr = new CardReader();
                
                // The callback is set before reading starts, so the first card read already
                // reaches GetCards.
                cr.OnGotCard = GetCards;

                cr.StartReadingCard();
            }
            catch (Exception ex)
            {
                log.LogMessage(Message.CardReaderError, "Card reader not connected", ex);
                sslCurrentStatus.Text = TranslationManager.Translate("lunch_card_reader_connected", "Card reader not connected", language);
            }

            log.LogMessage(Message.LunchClientSystemMessage, "MainForm_Shown OUT", "");
        }

        private void ReloadCodeksData()
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Started function ReloadCodeksData", "");

            // Does nothing without a connection, leaving every field as it was.
            if (!codeksConnected)
                return;

            Repository.GetCodeksUsers();
            Repository.GetLocationSettings();

            // An empty result keeps the intervals that are already loaded.
            List<Interval> intervalGet = Repository.GetIntervalsForLocation(PlaceId);

            if (intervalGet.Count > 0)
                intervals = intervalGet;

            dateShowingStart = DateTime.Today;

            // When the current day is not shown, the dates start tomorrow.
            if (!ShowCurrentDay)
            {
                dateShowingStart = dateShowingStart.AddDays(1);
            }
            // Returns the dates to show and sets dateShowingStop through ref.
            shownDates = Repository.GetShownDates(dateShowingStart, PlaceId, ref dateShowingStop);
            if (ForSmallerScreen && shownDates?.Count > 4)
            {
                // Small screens keep only the first four shown dates; with four or fewer, the
                // repository's stop date already fits them. The stop date becomes the
                // day after the fourth one, so the menu query still ends one day past the last
                // visible day (for example Mon to Thu gives a stop of Fri).
                shownDates = shownDates.GetRange(0, 4);
                dateShowingStop = shownDates[3].AddDays(1);
            }
            // Any periods fetched earlier are dropped; only offset 0 is kept, holding the dates
            // just loaded.
            DatesPerOffset = new Dictionary<int, List<DateTime>>()
            {
                {0, shownDates}
            };

            // Queries from the day before the start up to the stop. For example, a start of Monday
            // and a stop of Saturday asks for Sunday to Saturday.
            availableMenus = Repository.GetAvailableMenus(dateShowingStart.AddDays(-1), dateShowingStop);

            // Schedules are loaded only when arrival schedules are required; otherwise the field
            // keeps its earlier value, which is null at first.
            if (RequireArrivalSchedule)
                arrivalSchedules = Repository.GetLunchSchedules();

            var menuTypeData = Repository.GetLocationMenuTypeData();
          
            menuTypes = menuTypeData.menuTypes;
            menuGroups = menuTypeData.menuGroups;

            // Fills both the visitors and visitorMeals lists through ref.
            Repository.GetGuests(ref visitors, ref visitorMeals);

            lastUserUpdate = DateTime.Now;
            log.LogMessage(Message.LunchClientSystemMessage, "Function ReloadCodeksData has ended", "");
        }
        /// <summary>
        /// Incremental version of the user load: it fetches only user changes since lastUserUpdate
        /// and reloads the guests.
        /// </summary>
        private void UpdateCodeksUserData()
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Started function ReloadCodeksData", "");

            if (!codeksConnected)
                return;

            Repository.GetCodeksUserChanges(lastUserUpdate);
            Repository.GetGuests(ref visitors, ref visitorMeals);

            lastUserUpdate = DateTime.Now;
            log.LogMessage(Message.LunchClientSystemMessage, "Function ReloadCodeksData has ended", "");
        }

        private void CreateDayPanelDatas()
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Started function CreateDayPanelDatas", "");
            // Builds a new list each time, so earlier panel data objects are dropped. Each new one
            // gets OrderMenu as its order callback.
            dayPanelDatas = new List<DayPanelData>();
            if (shownDates is not null)
            {
                foreach(DateTime dt in shownDates)
                {
                    var data = new DayPanelData(dt, this);
                    data.OnOrderMenu = OrderMenu;
                    dayPanelDatas.Add(data);
                }
            }
            else
            {
                // Fallback used when no shown dates are known. The loop stops before LastDate, so
                // it makes six days; for example, a Monday gives Monday to Saturday.
                DateTime LastDate = DateTime.Today.AddDays(6);

                for (DateTime dt = DateTime.Today; dt < LastDate; dt = dt.AddDays(1))
                {
                    var data = new DayPanelData(dt, this);
                    data.OnOrderMenu = OrderMenu;
                    dayPanelDatas.Add(data);
                }
            }
            
        }

        private void CreateServedMenuDatas()
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Created served menu data", "");
            // Rows 2 to 10 give nine entries; row 1 is not part of this list.
            servedMenuDatas = new List<ServedMenusData>(9);
            for (int i = 2; i <= 10; i++)
            {
                Panel pnl = GetServedMenuDataControl(i);
                var data = new ServedMenusData();
                data.SetOwner(pnl);
                servedMenuDatas.Add(data);
            }
        }

        private void AddAvailableMenusToPanels()
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Added availible menus to panels", "");

            // Sorting makes index i match the i-th day panel. Dates past the seventh get no panel,
            // because GetDayPanelControl returns null for them.
            dayPanelDatas.Sort((DayPanelData p1, DayPanelData p2) => DateTime.Compare(p1.DataDate, p2.DataDate));

            for (int i = 0; i < dayPanelDatas.Count; i++)
            {
                Panel pnl = GetDayPanelControl(i);
                if (pnl != null)
                {
                    if (availableMenus.Count < 0)
                        continue;

                    SetDayPanelData(pnl, dayPanelDatas[i] , availableMenus);
                }
            }

            // Reprints every day panel for the current interval after the data has been set.
            ShowAvailableMenus(currentIntervalId);
        }

        

        private void SetDayPanelData(Panel pnl, DayPanelData panelData, List<LunchMenu> menus)
        {
            // Called from other threads too, so the call is passed to the UI thread and this
            // method runs again there.
            if (pnl.InvokeRequired)
            {
                SetDayPanels del = SetDayPanelData;

                Invoke(del, pnl, panelData, menus);
                return;
            }

            // Keeps only the menus whose date equals the panel's date exactly, taken from the
            // availableMenus field.
            panelData.AvailableMenus = availableMenus.Where(am => am.Date == panelData.DataDate).ToList();
            panelData.menuTypes = menuTypes;
            panelData.menuGroups = menuGroups;
            panelData.Schedules = arrivalSchedules;

            // Prints for the interval matching currentUserSelectedInterval. When none matches (for
            // example, while it is 0), null is passed.
            panelData.PrintMenus(pnl, intervals.FirstOrDefault(i => i.Id == currentUserSelectedInterval));
        }

        public delegate void ShowAvailableMenusCallback(int menusForIntervalId);
        /// <summary>
        /// Redraws each day panel from its existing data for the given interval id, moving to the
        /// UI thread first when needed.
        /// </summary>
        private void ShowAvailableMenus(int menusForIntervalId)
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Running function ShowAvailableMenus", "");

            if (pnlFirstDay.InvokeRequired)
            {
                ShowAvailableMenusCallback del = ShowAvailableMenus;

                Invoke(del, menusForIntervalId);
                return;
            }

            dayPanelDatas.Sort((DayPanelData p1, DayPanelData p2) => DateTime.Compare(p1.DataDate, p2.DataDate));

            for (int i = 0; i < dayPanelDatas.Count; i++)
            {
                Panel pnl = GetDayPanelControl(i);
                if (pnl != null)
                {
                    if (availableMenus.Count < 0)
                        continue;

                    dayPanelDatas[i].PrintMenus(pnl, intervals.FirstOrDefault(i => i.Id == menusForIntervalId));
                }
            }
        }

        private Point GetDayPanelPosition(DateTime date)
        {
            // Looks up the panel data by an exact date match; an unknown date returns a Point at
            // (0, 0).
            var dayPanelData = dayPanelDatas.Find(dpd => dpd.DataDate == date);

            if (dayPanelData != null)
            {
                return dayPanelData.GetPosition();
            }

            return new Point();
        }

        private Panel GetDayPanelControl(int dayOffset)
        {
            // Offsets 0 to 6 map to the seven day panels; any other offset gives null.
            switch (dayOffset)
            {
                case 0: return pnlFirstDay;
                case 1: return pnlSecondDay;
                case 2: return pnlThirdDay;
                case 3: return pnlFourthDay;
                case 4: return pnlFifthDay;
                case 5: return pnlSixthDay;
                case 6: return pnlSeventhDay;
            }
            return null;
        }

        private Panel GetServedMenuDataControl(int personOffset)
        {
            // Only offsets 2 to 10 map to panels; row 1 and any other offset give null.
            switch(personOffset)
            {
                case 2: return pnlCookUser2;
                case 3: return pnlCookUser3;
                case 4: return pnlCookUser4;
                case 5: return pnlCookUser5;
                case 6: return pnlCookUser6;
                case 7: return pnlCookUser7;
                case 8: return pnlCookUser8;
                case 9: return pnlCookUser9;
                case 10: return pnlCookUser10;
            }
            return null;
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.LogMessage(Message.LunchClientSystemMessage, "Lunch Client closing", "");
            // Disconnects from the server before the application exits.
            Repository.DisconnectCodeks();
            // Mono's Application.Exit raises FormClosing again on every open form and has no
            // guard against being re-entered, so this handler is unhooked before it is called.
            FormClosing -= MainForm_FormClosing;
            Application.Exit();
        }

        /// <summary>
        /// Sets the keyword texts and the labels' fixed texts in the configured language; the
        /// English defaults of the fields are the fallbacks.
        /// </summary>
        private void TranslateKeywords()
        {
            chooseInterval = TranslationManager.Translate("lunch_choose_interval", chooseInterval, language);
            noCurrentLunch = TranslationManager.Translate("lunch_no_lunch_interval", noCurrentLunch, language);
            awaitingRegistration = TranslationManager.Translate("lunch_awaiting_registration", awaitingRegistration, language);
            noOrderedLunch = TranslationManager.Translate("lunch_did_not_order_lunch", noOrderedLunch, language);
            cantGetOrdersData = TranslationManager.Translate("lunch_cant_get_users_menu", cantGetOrdersData, language);
            stopOrdering = TranslationManager.Translate("lunch_stop_ordering", stopOrdering, language);
            noDefinedIntervals = TranslationManager.Translate("lunch_no_defined_intervals", noDefinedIntervals, language);
            unknown = TranslationManager.Translate("mm_unknown", unknown, language);
            userKeyword = TranslationManager.Translate("mm_user", userKeyword, language);
            alreadyServed = TranslationManager.Translate("lunch_already_served", alreadyServed, language);
            onlyOneMealPerDay = TranslationManager.Translate("lunch_only_one_meal_per_day", onlyOneMealPerDay, language);
            waitingForData = TranslationManager.Translate("lunch_waiting_for_data", waitingForData, language);

            // The current-user label goes back to the translated waiting text.
            lblCurrentUser.Text = awaitingRegistration;
            lblExit.Text = TranslationManager.Translate("mm_exit", "Exit", language);
            lblCookGuests.Text = TranslationManager.Translate("lunch_guests", "Guests", language);
        }

        /// <summary>
        /// Counts a lunch of menuId just served into the meal status panel at once; the overview is
        /// fetched from the server instead when asked to or when none has been fetched yet.
        /// </summary>
        private void RefreshLunchStatuses(int menuId, bool reloadFromServer)
        {
            // With no current interval there is no overview to fetch or count into.
            if (currentIntervalId == 0)
                return;

            if (reloadFromServer || mealStatuses == null)
            {
                Repository.GetLunchMealOverview(currentIntervalId, PlaceId, ref mealStatuses);
            }
            else
            {
                // Adds one to the local count. For example, "Soup: 3 / 10" becomes "Soup: 4 / 10".
                // A menu missing from the overview leaves the counts unchanged.
                var meal = mealStatuses.FirstOrDefault(ms => ms.MenuId == menuId);
                if (meal != null)
                    meal.Served++;
            }
            ShowCookMealStauses();
        }

        /// <summary>
        /// Shows one row for each of today's menus of the current interval: served of ordered.
        /// Called from the card reader's thread too, so the rows are added through Invoke.
        /// </summary>
        private void ShowCookMealStauses()
        {
            // Rows are removed before being added again, so repeated calls do not stack rows.
            ClearLunchStatusPanel();
            if (mealStatuses == null)
                return;

            // Each row is 30 pixels high plus the configured padding. With a padding of 5, rows
            // sit at 0, 35 and 70.
            int top = 0;
            // Only today's menus in the current interval are listed, in the order of
            // availableMenus; menus that have no status entry are skipped.
            foreach (var menu in availableMenus.Where(am => am.Date == DateTime.Today && am.IntervalId == currentIntervalId))
            {
                var meal = mealStatuses.FirstOrDefault(ms => ms.MenuId == menu.Id);
                if (meal != null)
                {
                    AddLunchStatusRow(menu, meal, top);
                    top += 30 + AppLogic.Configuration.panelPadding;
                }
            }
            isStatusPanelCleared = false;
        }

        private void AddLunchStatusRow(LunchMenu menu, LunchMealStatus meal, int top)
        {
            // Moves to the UI thread when called from another thread, because controls may only be
            // changed there.
            if (pnlLunchMealStatuses.InvokeRequired)
            {
                Invoke(new AddLunchStatus(AddLunchStatusRow), menu, meal, top);
                return;
            }

            // The height of 30 matches the step ShowCookMealStauses adds between rows.
            Label lbl = new Label()
            {
                Text = menu.Title + ": " + meal.Served + " / " + meal.Ordered,
                Top = top,
                Height = 30,
                Width = pnlLunchMealStatuses.Width,
                TextAlign = ContentAlignment.MiddleLeft
            };
            // Only the font size comes from configuration; the family is kept.
            lbl.Font = new Font(lbl.Font.FontFamily, AppLogic.Configuration.descriptionFontSize);
            pnlLunchMealStatuses.Controls.Add(lbl);
        }

        private void ClearLunchStatusPanel()
        {
            // Moves to the UI thread when called from another thread, as AddLunchStatusRow does.
            if (pnlLunchMealStatuses.InvokeRequired)
            {
                Invoke(new ClearLunchStatuses(ClearLunchStatusPanel));
                return;
            }

            pnlLunchMealStatuses.Controls.Clear();
            isStatusPanelCleared = true;
        }

        /// <summary>
        /// Reloads the menus of dateShowingStart..dateShowingStop and redraws the day panels and the
        /// period, with the shown diner's chosen interval and orders.
        /// </summary>
        private void ReloadShownLunches()
        {
            // Uses the same range rule as ReloadCodeksData: from the day before the start up to
            // the stop.
            availableMenus = Repository.GetAvailableMenus(dateShowingStart.AddDays(-1), dateShowingStop);
            // The panel data is rebuilt because shownDates has changed.
            CreateDayPanelDatas();
            AddAvailableMenusToPanels();
            ShowSelectedOrderingPeriod();
            // With a diner shown, the panels are printed again for the diner's chosen interval,
            // and the diner's orders are highlighted after that.
            if (currentUserId != 0)
            {
                ShowAvailableMenus(currentUserSelectedInterval);
                HilightAllSelectedMenus(currentUserOrderedMenuIds);
            }
        }

        /// <summary>
        /// Moves the shown diner to the next period: the dates after dateShowingStop, fetched once
        /// and kept in DatesPerOffset.
        /// </summary>
        private void lblNextPeriod_Click(object sender, EventArgs e)
        {
            if (currentUserId == 0)
                return;

            // The dates for a period are fetched only the first time it is reached; going back and
            // forth later reuses the stored list.
            if (!DatesPerOffset.ContainsKey(currentDateOffset + 1))
            {
                DateTime nextStop = dateShowingStop;
                var dates = Repository.GetAdvancedShownDates(dateShowingStop, PlaceId, ref nextStop);
                // When the server has no more dates, the offset stays where it is.
                if (dates == null || dates.Count == 0)
                    return;
                // As in ReloadCodeksData, small screens keep only the first four dates.
                DatesPerOffset[currentDateOffset + 1] = ForSmallerScreen ? dates.GetRange(0, 4) : dates;
            }
            currentDateOffset++;
            ShowDatesOfOffset();
        }

        private void lblPreviousPeriod_Click(object sender, EventArgs e)
        {
            // Nothing happens without a shown diner or when already at the first period.
            if (currentUserId == 0 || currentDateOffset == 0)
                return;

            currentDateOffset--;
            ShowDatesOfOffset();
        }

        /// <summary>
        /// Shows the dates kept for currentDateOffset; the stop is the day after the last date, as
        /// ReloadCodeksData sets it.
        /// </summary>
        private void ShowDatesOfOffset()
        {
            // For example, dates Monday to Friday give a start of Monday and a stop of Saturday.
            shownDates = DatesPerOffset[currentDateOffset];
            dateShowingStart = shownDates[0];
            dateShowingStop = shownDates[shownDates.Count - 1].AddDays(1);
            ReloadShownLunches();
            // Moving between periods extends the time the diner's view stays up.
            ExtendCurrentUserShownTimer();
        }

        /// <summary>
        /// Shows today's guests; the one picked (registeredGuest is the meal's id) is served as a
        /// swiped card is on the cook's side: shown in the top row and the lunch saved.
        /// </summary>
        private void lblCookGuests_Click(object sender, EventArgs e)
        {
            // The dialog opens only when guest meals exist.
            if (visitors == null || visitorMeals == null || visitorMeals.Count == 0)
                return;

            guestsForm.LoadVisitors(visitors);
            guestsForm.LoadVisitorMeals(visitorMeals);
            guestsForm.CreateLayout();
            // Reset before the dialog opens, so a guest picked earlier is not served again.
            guestsForm.registeredGuest = 0;
            setFormLocation(guestsForm);
            if (guestsForm.ShowDialog() != DialogResult.OK)
                return;

            var meal = visitorMeals.FirstOrDefault(vm => vm.Id == guestsForm.registeredGuest);
            // If the picked id has no meal, meal is null, visitor is null, and the method returns.
            var visitor = visitors.FirstOrDefault(v => v.Id == meal?.VisitorId);
            if (visitor == null)
                return;

            // When a diner is still shown, that display is ended through the timer's handler
            // before the guest takes its place.
            if (currentUserShownTimerStarted != DateTime.MinValue)
                CurrentUserShownTimer_OnElapsed(null);
            currentVisitorId = visitor.Id;
            ShowUserNameCook(new LcUser() { Lastname = visitor.Lastname, Firstname = visitor.Firstname, VisitorId = visitor.Id }, false);
            previousUserId = 0;
            var menu = availableMenus.FirstOrDefault(am => am.Id == meal.MenuId);
            lblCookMenuTitle1.Text = menu?.Title ?? "";
            lblCookUser1MealDescription.Text = menu?.LunchDesc ?? "";

            // A guest's lunch is saved with the visitor id and an empty card.
            LunchMenuServedData lunchData = new LunchMenuServedData()
            {
                MenuId = meal.MenuId,
                VisitorId = visitor.Id,
                TimeServed = DateTime.Now,
                IntervalId = currentIntervalId,
                PlaceId = PlaceId,
                Card = ""
            };
            // While the worker is still busy with an earlier save, the lunch goes to the cache
            // instead of being dropped.
            if (!backgroundSaveServedLunch.IsBusy)
                backgroundSaveServedLunch.RunWorkerAsync(lunchData);
            else
                Repository.SaveServedLunchToCache(lunchData);
            // Counts the guest's lunch into the status panel locally, without asking the server.
            RefreshLunchStatuses(meal.MenuId, false);
        }

        private delegate void ShowUserLabel(string label, string user, string menuGroup);
        private delegate void ShowUserLabelNoMenu(string label, string user);

    }
}
