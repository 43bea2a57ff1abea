/*
 * Builds and maintains the WinForms controls for one day's lunch menus. PrintMenus empties a host
 * panel and adds a header plus one clickable sub-panel per menu or per menu group, keeping the
 * created sub-panels and arrival-time labels in lists. Clicking a title or content label reads the
 * sub-panel's Tag and passes the user, day, ids and current selection state to OnOrderMenu.
 * HilightSelectedMenus colours the ordered panels and fills in chosen group members and arrival
 * times, after first undoing the previous highlight through DeHilightSelectedMenus. Panel Tags
 * hold either "menuId" or "groupId;menuId", and the highlighting code rewrites the second part, so
 * drawing must come before highlighting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.Rest.Services.Apps.Lunch;

namespace Fentevo.Lunch.Client.Win.AppLogic
{
    /// <summary>
    /// Holds one day's data and the controls drawn for it; the public lists are filled by the
    /// caller, while the control lists are recreated on every PrintMenus call.
    /// </summary>
    class DayPanelData
    {
        public DateTime DataDate;
        public List<LunchMenu> AvailableMenus = null;
        public  List<LunchSchedule> Schedules  = null;
        /// <summary>
        /// menuTypes is created in the constructor but menuGroups is not, so menuGroups must be
        /// assigned before PrintMenus meets any menu whose MenuGroupId is above zero.
        /// </summary>
        public List<LunchMenuType> menuTypes = null;
        public List<LunchMenuGroup> menuGroups = null;
        /// <summary>
        /// Sub-panels from the last PrintMenus call; the highlight methods look panels up here by
        /// their Tag.
        /// </summary>
        List<Panel> menuPanels = null;
        /// <summary>
        /// One arrival label per drawn sub-panel, each nested in a small panel inside that
        /// sub-panel.
        /// </summary>
        List<Label> scheduleArrivalLabels = null;
        Form ownerForm;
        Panel ownerPanel;

        /// <summary>
        /// User whose orders were last highlighted; it is passed to OnOrderMenu on click and reset
        /// to 0 whenever highlights are cleared.
        /// </summary>
        private int currentUserId = 0;

        public OrderMenuCallback OnOrderMenu;
        /// <summary>
        /// isSelected carries the panel's state before the click, and menuGroupId is 0 for a menu
        /// not shown as a group.
        /// </summary>
        public delegate void OrderMenuCallback(int userId, DateTime date, int menuId, bool isSelected, int menuGroupId);
        delegate void HilightSelectedPanelCallback(Panel menuPanel, Color color, int menuId);
        delegate void SetArrivalScheduleTimeCallback(Label scheduleLabel, string time);
               
        public DayPanelData(DateTime date, Form owner)
        {
            DataDate = date;
            AvailableMenus = new List<LunchMenu>();
            Schedules = new List<LunchSchedule>();
            menuPanels = new List<Panel>();
            scheduleArrivalLabels = new List<Label>();
            menuTypes=new List<LunchMenuType>();

            ownerForm = owner; 
        }

        /// <summary>
        /// Rebuilds the panel for this day: a header, day colouring, then for the menus of
        /// currentInterval a stack of equally high sub-panels placed top-down by advancing
        /// currentTop.
        /// </summary>
        public void PrintMenus(Panel panel,Interval currentInterval)
        {
          
            // Kept so GetPosition can later report where this day's panel sits.
            ownerPanel = panel;
            int currentTop = 0;
            int menuCount = AvailableMenus.Count;
            // Controls.Clear does not dispose what it removes, so the old controls are disposed
            // first; a copied list is iterated because disposing a control detaches it from the
            // collection being read.
            foreach (Control old in panel.Controls.Cast<Control>().ToList())
                old.Dispose();
            panel.Controls.Clear();
            menuPanels = new List<Panel>();
            scheduleArrivalLabels = new List<Label>();
            // Local list of group ids already drawn, separate from the menuGroups field; it gives
            // each group a single panel.
            List<int> menuGroups = new List<int>();

            // AutoScroll is off while the scroll bars are configured and switched back on
            // afterwards, leaving vertical scrolling only.
            panel.AutoScroll = false;
            panel.VerticalScroll.Enabled = true;
            panel.HorizontalScroll.Enabled = false;
            panel.AutoScroll = true;
            panel.BackColor = Configuration.StandardColor;

            Panel dayHeaderPanel = new Panel();
            dayHeaderPanel.Width = panel.Width;
            dayHeaderPanel.Height = 50;
            dayHeaderPanel.Top = currentTop;

            dayHeaderPanel.BorderStyle = BorderStyle.FixedSingle;

            Label dayName = new Label();
            dayName.Name = "lblDay" + DataDate.ToShortDateString();
            // Abbreviated day name in upper case, then day and month without leading zeros, each
            // followed by a dot; the day name follows the current culture.
            dayName.Text= DataDate.ToString("ddd").ToUpper() + " " +DataDate.Day.ToString() + "." + DataDate.Month.ToString() + ".";
            dayName.TextAlign = ContentAlignment.MiddleCenter;
            dayName.AutoSize = false;
            dayName.Dock=DockStyle.Fill ;
            dayName.Font = new Font(dayName.Font.FontFamily, Configuration.menuOptionFont);
            dayName.BackColor = Configuration.DayColor;
            dayName.ForeColor = Color.White;
            dayHeaderPanel.Controls.Add(dayName);

            currentTop += dayHeaderPanel.Height + Configuration.panelPadding;

            panel.Controls.Add(dayHeaderPanel);

            // Holiday is checked first, so a holiday falling on a weekend gets the holiday
            // colours.
            if (IsHoliday()==true)
            {
                panel.BackColor = Configuration.Holiday;
                dayName.BackColor = Configuration.Holiday;
                dayName.ForeColor = Color.Black;

                dayName.Font = new Font(dayName.Font.FontFamily, Configuration.menuOptionFont,FontStyle.Bold);

            }
            else if (IsWeekendDay()==true)
            {
                panel.BackColor = Configuration.WeekendDay;
                dayName.BackColor = Configuration.WeekendDay;
                dayName.ForeColor = Color.Black;

                dayName.Font = new Font(dayName.Font.FontFamily, Configuration.menuOptionFont, FontStyle.Bold);

            }

            // With no menus at all, only the header is shown.
            if (menuCount == 0)
                return;

            List<LunchMenu> menusForCurrentInterval = new List<LunchMenu>();

            // Only menus of the given interval are drawn; when currentInterval is null the list
            // stays empty and the loop below draws nothing.
            if (currentInterval != null)
            {
                menusForCurrentInterval = AvailableMenus.Where(am => am.IntervalId == currentInterval.Id).ToList();

                if (menusForCurrentInterval.Count == 0)
                    return;
                else
                    menuCount = menusForCurrentInterval.Count;

            }

            // Height left for sub-panels after the header, one padding per menu and a fixed 22.
            // Example with panel height 600, padding 5 and 3 menus: 600 − 55 − 15 − 22 = 508, so
            // each gets 508 / 3 = 169.
            int availablePanelSpace = panel.Height - (dayHeaderPanel.Height + Configuration.panelPadding) - (menuCount * Configuration.panelPadding) - 22;

            int subPanelHeight = availablePanelSpace / menuCount;

            // Results below 100 drop to 80 rather than being raised, and results above 170 are
            // capped; e.g. height 300 with 3 menus gives 208 / 3 = 69, so 80 is used and the stack
            // relies on scrolling.
            if(subPanelHeight < 100)
            {
                subPanelHeight = 80;
            }
            else if(subPanelHeight > 170)
            {
                subPanelHeight = 170;
            }


            // Ordering by MenuGroupId keeps a group's members together; only the first member met
            // draws the group's panel.
            foreach (var menu in menusForCurrentInterval.OrderBy(dm=> dm.MenuGroupId))
            {
                string description = menu.Title;
                string content = menu.LunchDesc;
                string panelTag = menu.Id.ToString();


                // When both the group and its type are found, the panel shows the type name with
                // empty content and gets Tag "groupId;0"; the ordered member is filled in later by
                // HilightSelectedPanel. If either lookup fails, the panel keeps this menu's title
                // and id, yet the group id is still recorded, so later members are skipped.
                if (menu.MenuGroupId > 0)
                {
                    if (menuGroups.Contains(menu.MenuGroupId))
                    {
                        continue;
                    }

                    LunchMenuGroup group = this.menuGroups.FirstOrDefault(mg=>mg.Id==menu.MenuGroupId);

                    if(group!=null)
                    {
                        LunchMenuType menuType = menuTypes.FirstOrDefault(mt => mt.Id == group.MenuTypeId);

                        if(menuType!=null)
                        {
                            description = menuType.Name;
                            content = string.Empty;

                            panelTag = menu.MenuGroupId +";0";
                        }
                    }

                    
                    menuGroups.Add(menu.MenuGroupId);
                }


                Panel menuPanel = new Panel();

                menuPanel.Tag = panelTag;
                menuPanel.Width = panel.Width;
                menuPanel.Height = subPanelHeight;
                menuPanel.Top = currentTop;

                menuPanel.BorderStyle = BorderStyle.FixedSingle;

                menuPanel.BackColor = Configuration.UnSelectedMenuColor;

                DateTime time = DateTime.Now;
                int currentMinutes = time.Hour * 60 +time.Minute;

               
                // Checked in order: any day before blockDays is disabled; blockDays itself is
                // disabled once the time of day reaches timeBeforeLunchBlock minutes when blocked
                // days are configured.
                if (DataDate.Date < Configuration.blockDays.Date)
                {
                    menuPanel.Enabled = false;
                }
                else if(DataDate.Date <= Configuration.blockDays.Date && Configuration.numberOfBlockedkDays>0 && time.TimeOfDay.TotalMinutes >= Configuration.timeBeforeLunchBlock)
                {
                    menuPanel.Enabled = false;

                }
                else if (Configuration.ShowCurrentDay == true && Configuration.numberOfBlockedkDays == 0 && DataDate.Date == Configuration.blockDays.Date && !(currentInterval.StartMin > currentMinutes + Configuration.timeBeforeLunchBlock))
                {
                    // With no blocked days and ShowCurrentDay on, that day stays enabled only if
                    // the interval starts more than timeBeforeLunchBlock minutes from now;
                    // currentInterval is non-null here because the loop has menus only when one
                    // was given. Example: StartMin 690, now 630, block 60 gives 690 > 690, false,
                    // so the panel is disabled.
                    menuPanel.Enabled = false;
                }

                currentTop += menuPanel.Height + Configuration.panelPadding;

                Label lblType = new Label();
                lblType.Text = description;
                lblType.AutoSize = false;
                lblType.TextAlign = ContentAlignment.MiddleLeft;
                lblType.Padding=new Padding(10,0,0,0);
                // Title takes two thirds of the width and the arrival panel the last third,
                // starting where the title ends; with integer division a width of 301 gives 200
                // and 100.
                lblType.Width = menuPanel.Width /3*2;
                lblType.Height = 30;
                lblType.Top = 0;
                lblType.Tag = "Title";
                if (Configuration.ForSmallerScreen == true)
                {
                    lblType.Font = new Font(lblType.Font.FontFamily, Configuration.smallScreentitleFontSize, FontStyle.Bold);

                }
                else
                {
                    lblType.Font = new Font(lblType.Font.FontFamily, Configuration.titleFontSize, FontStyle.Bold);
                }
                lblType.BackColor = Color.Transparent;
                // Title and content labels sit directly in menuPanel, which lets the click handler
                // reach the panel through Parent.
                lblType.Click += new EventHandler(LblMenuDescription_Click);
              

                Panel lblPanel = new Panel();
                lblPanel.Width = menuPanel.Width / 3 ;
                lblPanel.Left = lblType.Width;
                lblPanel.Height = lblType.Height;
                lblPanel.BackColor = Color.Transparent;

                Label lblArrivalTime = new Label();
                lblArrivalTime.Dock=DockStyle.Fill;
                if (Configuration.ForSmallerScreen == true)
                {
                    lblArrivalTime.Font = new Font(lblArrivalTime.Font.FontFamily, Configuration.smallScreentitleFontSize, FontStyle.Bold);

                }
                else
                {
                    lblArrivalTime.Font = new Font(lblArrivalTime.Font.FontFamily, Configuration.titleFontSize, FontStyle.Bold);
                }
                lblArrivalTime.Text="";
                lblArrivalTime.TextAlign = ContentAlignment.MiddleCenter;
                lblArrivalTime.Tag = menu.Id;

                lblPanel.Controls.Add(lblArrivalTime); 
                // HilightSelectedMenus later finds this label by its grandparent, the sub-panel.
                scheduleArrivalLabels.Add(lblArrivalTime);

                // Content fills the sub-panel below the 30-pixel title.
                int lblContentHeight = subPanelHeight- lblType.Height;

                Label lblContent = new Label();
                lblContent.Text = content;
                lblContent.AutoSize = false;
                lblContent.TextAlign = ContentAlignment.MiddleCenter;
                lblContent.Width = menuPanel.Width ;
                lblContent.Height = lblContentHeight;
                lblContent.Top = lblType.Height;
                lblContent.Font = new Font(lblContent.Font.FontFamily, Configuration.descriptionFontSize);
                lblContent.BackColor = Color.Transparent;
                lblContent.Tag = "Content";
                lblContent.Click += new EventHandler(LblMenuDescription_Click);
                
                menuPanel.Controls.Add(lblType);
                menuPanel.Controls.Add(lblPanel);
                menuPanel.Controls.Add(lblContent);

                panel.Controls.Add(menuPanel);
                menuPanels.Add(menuPanel);
            }

        }

        /// <summary>
        /// isSelected is true when the panel currently shows the selected colour, so the callback
        /// receives the state from before this click.
        /// </summary>
        private void LblMenuDescription_Click(object sender, EventArgs e)
        {
            Panel parent = (Panel)((Label)sender).Parent;

            bool isSelected = false;

            if (parent.BackColor == Configuration.SelectedMenuColor)
                isSelected = true;

            // A two-part tag yields the group id and the member id, which is 0 until a member has
            // been highlighted; a one-part tag is a plain menu id, reported with group 0. Parts
            // that fail to parse become 0.
            string[] senderInformation = parent.Tag.ToString().Split(';');

            if (senderInformation.Length == 2)
            {
              
                int.TryParse(senderInformation[0], out int menuGroupingId);
                int.TryParse(senderInformation[1], out int menuId);

                OnOrderMenu?.Invoke(currentUserId, this.DataDate, menuId, isSelected, menuGroupingId);
                           
            }
            else if(senderInformation.Length == 1)
            {
                int.TryParse(senderInformation[0], out int menuId);

                OnOrderMenu?.Invoke(currentUserId, this.DataDate, menuId, isSelected,0);
               

            }
        }

        public Point GetPosition()
        {
            
            // Y comes from converting the panel's Location to screen coordinates, while X is then
            // replaced by the sum of the parent's and the panel's locations.
            Point location = ownerPanel.PointToScreen(ownerPanel.Location);
            location.X = ownerPanel.Parent.Location.X + ownerPanel.Location.X; // panel.Location gives us the relative position within its parent container

            return location;
        }

        public void HilightSelectedMenus(int userId, List<LunchGetOrderedMenuIdData> menuIds)
        {
            // Clearing first also resets group tags to "groupId;0", which the identifier built
            // below must match; it also sets currentUserId to 0, so a userId of 0 leaves nothing
            // highlighted.
            DeHilightSelectedMenus();

            if (userId == 0)
                return;

            this.currentUserId = userId;

            foreach (LunchGetOrderedMenuIdData omd in menuIds)
            {

                // Built in the same format as the panel Tags so the lookup matches them.
                string identifier = omd.MenuId.ToString();

                if (omd.MenuGroupId > 0)
                    identifier = omd.MenuGroupId  + ";0";
               

                Panel menuPanel = menuPanels.Find(mp => mp.Tag.ToString() == identifier);
                if (menuPanel != null)
                {

                    // Plain menus pass 0, so HilightSelectedPanel only recolours them; group
                    // panels pass the ordered member's id so its title and description are shown.
                    int menuId = 0;

                    if (omd.MenuGroupId > 0)
                        menuId = omd.MenuId;


                    HilightSelectedPanel(menuPanel,Configuration.SelectedMenuColor, menuId);

                    
                }


                if (Configuration.RequireArrivalSchedule == true)
                {
                    // The arrival label sits in the matched panel, so a group's label is found
                    // whichever member was ordered.
                    Label lblSchedule = scheduleArrivalLabels.Find(lb => lb.Parent.Parent == menuPanel);
                    if (lblSchedule != null)
                    {
                       // If no schedule has this id, the label keeps the empty text set while
                       // clearing.
                       LunchSchedule schedule= this.Schedules.FirstOrDefault(schedule => schedule.Id == omd.ScheduleId);

                       if (schedule != null)
                           ShowSelectedArrivalSchedule(lblSchedule, schedule.toTimeString());

                    }
                }

            }

           
        }
        

        /// <summary>
        /// Only panels showing the selected colour are reset; for group panels HilightSelectedPanel
        /// with 0 also empties the content and sets the member part of the tag back to 0.
        /// </summary>
        public void DeHilightSelectedMenus()
        {
            currentUserId = 0; 
          

            foreach (Panel menuPanel in menuPanels)
            {
                if (menuPanel.BackColor == Configuration.SelectedMenuColor)
                    HilightSelectedPanel(menuPanel, Configuration.UnSelectedMenuColor, 0);
            }

            foreach (Label lbl in scheduleArrivalLabels)
            {
                if (!lbl.Equals(""))
                {
                    ShowSelectedArrivalSchedule(lbl,"");
                }
            }
        }

        /// <summary>
        /// Compares date parts only, so the time of day in either value has no effect.
        /// </summary>
        private bool IsHoliday()
        {
            foreach (DateTime day in Configuration.Holidays)
            {
                if (this.DataDate.Date == day.Date)
                {
                    return true;
                }
            }


            return false;
        }

        private bool IsWeekendDay()
        {
            if (DataDate.DayOfWeek == DayOfWeek.Saturday || DataDate.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// When called off the UI thread, the call is marshalled through ownerForm and this method
        /// runs again on that thread.
        /// </summary>
        private void HilightSelectedPanel(Panel menuPanel, Color color, int menuId)
        {
            if (menuPanel.InvokeRequired)
            {
                HilightSelectedPanelCallback d = new HilightSelectedPanelCallback(this.HilightSelectedPanel);

                this.ownerForm.Invoke(d, new object[] { menuPanel, color, menuId});

            }
            else
            {
                menuPanel.BackColor = color;

                if (menuId > 0)
                {
                    LunchMenu  selectedMenu = AvailableMenus.FirstOrDefault(am => am.Id == menuId);

                    if(selectedMenu!=null)
                    {
                        var labels = menuPanel.Controls;

                        foreach(Control label in labels)
                        {
                            // The type check comes first, so Tag is read only on Labels; lblPanel,
                            // a Panel with no Tag, is skipped before its Tag is touched. The exact
                            // type match excludes Label subclasses.
                            if (label.GetType() == typeof(Label) && label.Tag.ToString().Equals("Content"))
                            {
                                label.Text = selectedMenu.Title + " - "+ selectedMenu.LunchDesc;
                                // -1 keeps the group id and swaps only the member part, e.g. "7;0"
                                // becomes "7;12".
                                SetMenuGroupingPanelTag(ref menuPanel, -1, menuId);
                            }
                        }
                    }
                }
                else
                {
                    // Deselection changes content and tag only for group panels; plain menu panels
                    // have a one-part tag and keep their text.
                    string[] panelTag = menuPanel.Tag.ToString().Split(';');

                    if(panelTag.Length == 2)
                    {

                        var labels = menuPanel.Controls;

                        foreach (Control label in labels)
                        {
                            if (label.GetType() == typeof(Label) && label.Tag.ToString().Equals("Content"))
                            {
                                label.Text =string.Empty ;
                                SetMenuGroupingPanelTag(ref menuPanel, -1, 0);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marshals through the label's own Invoke when called off the UI thread, then sets the
        /// text on it.
        /// </summary>
        private void ShowSelectedArrivalSchedule(Label scheduleLabel, string time)
        {
            if (scheduleLabel.InvokeRequired)
            {
                SetArrivalScheduleTimeCallback d = new SetArrivalScheduleTimeCallback(ShowSelectedArrivalSchedule);

                scheduleLabel.Invoke(d, new object[] { scheduleLabel, time });

            }
            else
            {
                scheduleLabel.Text = time;
            }
        }

        /// <summary>
        /// Rewrites a two-part tag, keeping any part whose argument is negative; one-part tags are
        /// left unchanged, and parts that fail to parse are written back as 0.
        /// </summary>
        private void SetMenuGroupingPanelTag(ref Panel panel, int MenuGroupingId, int MenuId)
        {
            if (panel != null)
            {

                string[] senderInformation = panel.Tag.ToString().Split(';');

                if (senderInformation.Length == 2)
                {

                    int.TryParse(senderInformation[0], out int menuGroupingId);
                    int.TryParse(senderInformation[1], out int menuId);


                    if (MenuGroupingId >= 0)
                    {
                        menuGroupingId = MenuGroupingId;
                    }

                    if (MenuId >= 0)
                    {
                        menuId = MenuId;
                    }

                    panel.Tag = menuGroupingId.ToString() + ";" + menuId.ToString();

                }
            }
        }

    }
}
