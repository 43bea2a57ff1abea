/*
 * Carries one served menu entry for display: ids, diner name, menu title, price, serve time and a
 * name colour taken from Configuration. The Panel showing the entry is stored by SetOwner and read
 * back by GetOwner, and stays null until SetOwner is called.
 */
using Fentevo.Domain.Lunch;
using System;
using System.Windows.Forms;

namespace Fentevo.Lunch.Client.Win.AppLogic
{
    class ServedMenusData
    {
        public int Id;
        public int userId;
        public string name;
        public string menuTitle;
        public string price;

        public DateTime timeServed;

        public System.Drawing.Color NameColor;

        public Panel ownerPanel;

        /// <summary>
        /// With this constructor, NameColor stays at the default Color value.
        /// </summary>
        public ServedMenusData()
        {
        }

        public ServedMenusData(int Id, int userId, string name, string menuTitle, DateTime timeServed, string price)
        {
            this.Id = Id;
            this.userId = userId;
            this.name = name;

            this.menuTitle = menuTitle;
            this.timeServed = timeServed;
            this.price = price;
            // Any non-empty price, for example "5.00", selects SelfPayMealColor, while null or ""
            // selects DefaultUserMealColor.
            if (!String.IsNullOrEmpty(price))
            {
                NameColor = Configuration.SelfPayMealColor;
            }
            else
            {
                NameColor = Configuration.DefaultUserMealColor;
            }

        }

        public void SetOwner(Panel panel)
        {
            ownerPanel = panel;
        }

        public Panel GetOwner()
        {
            return ownerPanel;
        }
    }
}
