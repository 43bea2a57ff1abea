/*
 * Holds two lists, lunch menu types and menu groups, which the constructor creates empty so
 * callers can add to them without checking for null.
 */
using Fentevo.Domain.Lunch;
using Fentevo.FentevoLib;
using System.Collections.Generic;

namespace Fentevo.Lunch.Client.Win.AppLogic
{
    public class MenuTypeContainer
    {
        public MenuTypeContainer()
        {
            menuTypes = new List<LunchMenuType>();
            menuGroups = new List<LunchMenuGroup>();
        }

        public List<LunchMenuType> menuTypes { get; set; }
        public List<LunchMenuGroup> menuGroups { get; set; }
    }
}
