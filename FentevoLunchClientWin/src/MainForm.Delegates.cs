/*
 * Declares the logger and the delegate signatures shared by the MainForm partial class; the code
 * that uses them is in the other parts of the form.
 */
using Fentevo;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.FentevoLib.Logger;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using Fentevo.Rest.Services.Apps.Lunch;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fentevo.Lunch.Client.Win
{
    public partial class MainForm : Form
    {
        static IMessageLog log = MessageLogFactory.GetMessageLogger();
        /// <summary>
        /// The lunch data is passed by ref, so the target method can replace the caller's
        /// LunchMenuServedData instance.
        /// </summary>
        private delegate void ChangeUserLunchCallback(ref LunchMenuServedData lunchData);

        private delegate void ClearLunchStatuses();

        /// <summary>
        /// Public, unlike most of these delegates, so code outside the form can refer to this
        /// signature.
        /// </summary>
        public delegate void HideDialogFormCallback();

        private delegate void SetDayPanels(Panel pnl, DayPanelData panelData, List<LunchMenu> menus);

        private delegate void ShowOderedMenusCallback(string menuTitle, string menuDescripton);

        private delegate void ShowOrderingPeriod();

        private delegate void ShowUserCallback(LcUser user, bool clearMenu);

        public delegate void ShowUserLunchPriceCallback(string lunchPrice);

        public delegate void ShowUserScheduleCallback(string scheduleTime);

        private delegate void ShowUserSelectIntervalCallback();

        private delegate void AddLunchStatus(LunchMenu menu, LunchMealStatus meal, int top);

        private delegate void SyncCodeksTask();
    }
}
