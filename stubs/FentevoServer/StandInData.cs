// Stand-in for the attendance server: loads the server's data from a JSON file (read with
// Newtonsoft.Json) and holds it, together with what is posted while the server runs.
//
// Data file format; every list may be left out:
//   Users        [{ Id, FirstName, LastName, Cards: ["1001", ...] (the first is the main card),
//                   SelfPay, VisitorId, Rights, GroupIds: [1, ...] }]
//   Places       [{ Id, Name, isLunchLocation }]
//   Settings     [{ Key, Value }]: "<placeId>-NumberOfBlockedDays", "<placeId>-TimeBeforeLunchBlock"
//                (numbers), "<placeId>-RequireArrivalSchedule", "<placeId>-ShowCurrentDay" ("true" or
//                "false") and the global "CardNumberLength" (e.g. "CN_8BCD_Bytes")
//   Intervals    [{ Id, PlaceId, Name, StartMin, StopMin }] minutes from midnight; 0 and 0 = all day
//   Schedules    [{ Id, IntervalId, Minutes }] arrival times, minutes from midnight
//   MenuTypes    [{ Id, Name }]
//   MenuGroups   [{ Id, MenuTypeId }] alternatives of one type; a menu names its group
//   Menus        [{ Id, IntervalId, MenuGroupId, Title, LunchDesc, Price, FirstDay, LastDay }]
//                a template offered on each day FirstDay..LastDay; it becomes one LunchMenu a day
//                with Id = template Id * 100 + day
//   Visitors     [{ Id, Firstname, Lastname, Meals: [{ Id, MenuId, Day }] }]
//   Orders       [{ UserId, MenuId, Day, ScheduleId }] orders already placed (not served)
//   Holidays     [{ Day, Name }]
//   Countries    [{ Id, Name }]
//   Regions      [{ Id, CountryId, Name, Holidays: [{ Day, Name }] }]
//   AccessGroups [{ Id, Name }]
// Days are offsets 0..99 from the day the file is loaded (0 = today). Meals and orders name the
// menu template Id and a Day, so they refer to the menu with Id = MenuId * 100 + Day.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.Rest.Services.Apps.Lunch;
using Newtonsoft.Json;

namespace FentevoServer
{
    public class StandInData
    {
        public DateTime Today { get; set; }
        public List<StoredUser> Users { get; set; } = new List<StoredUser>();
        public List<Place> Places { get; set; } = new List<Place>();
        public List<Setting> Settings { get; set; } = new List<Setting>();
        public List<PlaceInterval> Intervals { get; set; } = new List<PlaceInterval>();
        public List<LunchSchedule> Schedules { get; set; } = new List<LunchSchedule>();
        public List<LunchMenuType> MenuTypes { get; set; } = new List<LunchMenuType>();
        public List<LunchMenuGroup> MenuGroups { get; set; } = new List<LunchMenuGroup>();
        /// <summary>The menu templates expanded into one menu a day.</summary>
        public List<LunchMenu> Menus { get; set; } = new List<LunchMenu>();
        public List<Visitor> Visitors { get; set; } = new List<Visitor>();
        public List<LunchUserSelectedMeal> Meals { get; set; } = new List<LunchUserSelectedMeal>();
        public List<StoredOrder> Orders { get; set; } = new List<StoredOrder>();
        /// <summary>Not in the file: the lunches posted to saveservedlunch.</summary>
        public List<LunchMenuServedData> ServedLunches { get; set; } = new List<LunchMenuServedData>();
        public List<DateTime> Holidays { get; set; } = new List<DateTime>();
        public List<Country> Countries { get; set; } = new List<Country>();
        public List<Region> Regions { get; set; } = new List<Region>();
        public List<RegionHoliday> RegionHolidays { get; set; } = new List<RegionHoliday>();
        public List<AccessesCollection> AccessGroups { get; set; } = new List<AccessesCollection>();

        public static StandInData Load(string path)
        {
            var file = JsonConvert.DeserializeObject<DataFile>(File.ReadAllText(path));
            var data = new StandInData();
            data.Today = DateTime.Today;

            foreach (var user in file.Users)
            {
                user.ChangedAt = DateTime.Now;
                data.Users.Add(user);
            }
            data.Places = file.Places;
            data.Settings = file.Settings;
            data.Intervals = file.Intervals;
            data.Schedules = file.Schedules;
            data.MenuTypes = file.MenuTypes;
            data.MenuGroups = file.MenuGroups;
            data.Countries = file.Countries;
            data.AccessGroups = file.AccessGroups;

            foreach (var template in file.Menus)
            {
                for (int day = template.FirstDay; day <= template.LastDay; day++)
                {
                    data.Menus.Add(new LunchMenu
                    {
                        Id = template.Id * 100 + day,
                        Date = data.Today.AddDays(day),
                        IntervalId = template.IntervalId,
                        MenuGroupId = template.MenuGroupId,
                        Title = template.Title,
                        LunchDesc = template.LunchDesc,
                        Price = template.Price
                    });
                }
            }

            foreach (var visitor in file.Visitors)
            {
                data.Visitors.Add(new Visitor { Id = visitor.Id, Firstname = visitor.Firstname, Lastname = visitor.Lastname });
                foreach (var meal in visitor.Meals)
                {
                    var menu = data.FindMenu(meal.MenuId, meal.Day, "a meal of visitor " + visitor.Id);
                    data.Meals.Add(new LunchUserSelectedMeal { Id = meal.Id, VisitorId = visitor.Id, MenuId = menu.Id, Date = menu.Date });
                }
            }

            foreach (var order in file.Orders)
            {
                var menu = data.FindMenu(order.MenuId, order.Day, "an order of user " + order.UserId);
                data.Orders.Add(new StoredOrder
                {
                    UserId = order.UserId,
                    Date = menu.Date,
                    MenuId = menu.Id,
                    MenuGroupId = menu.MenuGroupId,
                    IntervalId = menu.IntervalId,
                    ScheduleId = order.ScheduleId,
                    LunchStatus = 1
                });
            }

            foreach (var holiday in file.Holidays)
                data.Holidays.Add(data.Today.AddDays(holiday.Day));

            foreach (var region in file.Regions)
            {
                data.Regions.Add(new Region { Id = region.Id, CountryId = region.CountryId, Name = region.Name });
                foreach (var holiday in region.Holidays)
                    data.RegionHolidays.Add(new RegionHoliday { RegionId = region.Id, Date = data.Today.AddDays(holiday.Day), Name = holiday.Name });
            }
            return data;
        }

        private LunchMenu FindMenu(int templateId, int day, string what)
        {
            var menu = Menus.FirstOrDefault(m => m.Id == templateId * 100 + day);
            if (menu == null)
                throw new InvalidDataException(what + " names menu " + templateId + " on day " + day + ", which the file does not offer");
            return menu;
        }

        /// <summary>The shape of the data file; see the comment at the top.</summary>
        private class DataFile
        {
            public List<StoredUser> Users { get; set; } = new List<StoredUser>();
            public List<Place> Places { get; set; } = new List<Place>();
            public List<Setting> Settings { get; set; } = new List<Setting>();
            public List<PlaceInterval> Intervals { get; set; } = new List<PlaceInterval>();
            public List<LunchSchedule> Schedules { get; set; } = new List<LunchSchedule>();
            public List<LunchMenuType> MenuTypes { get; set; } = new List<LunchMenuType>();
            public List<LunchMenuGroup> MenuGroups { get; set; } = new List<LunchMenuGroup>();
            public List<MenuTemplate> Menus { get; set; } = new List<MenuTemplate>();
            public List<VisitorEntry> Visitors { get; set; } = new List<VisitorEntry>();
            public List<OrderEntry> Orders { get; set; } = new List<OrderEntry>();
            public List<DayEntry> Holidays { get; set; } = new List<DayEntry>();
            public List<Country> Countries { get; set; } = new List<Country>();
            public List<RegionEntry> Regions { get; set; } = new List<RegionEntry>();
            public List<AccessesCollection> AccessGroups { get; set; } = new List<AccessesCollection>();
        }

        private class MenuTemplate : LunchMenu
        {
            public int FirstDay { get; set; }
            public int LastDay { get; set; }
        }

        private class VisitorEntry : Visitor
        {
            public List<MealEntry> Meals { get; set; } = new List<MealEntry>();
        }

        private class MealEntry
        {
            public int Id { get; set; }
            public int MenuId { get; set; }
            public int Day { get; set; }
        }

        private class OrderEntry
        {
            public int UserId { get; set; }
            public int MenuId { get; set; }
            public int Day { get; set; }
            public int ScheduleId { get; set; }
        }

        private class DayEntry
        {
            public int Day { get; set; }
            public string Name { get; set; }
        }

        private class RegionEntry : Region
        {
            public List<DayEntry> Holidays { get; set; } = new List<DayEntry>();
        }
    }

    /// <summary>A user as the server keeps it: with its access groups and the time of its last change.</summary>
    public class StoredUser : User
    {
        public List<int> GroupIds { get; set; } = new List<int>();
        [JsonIgnore]
        public DateTime ChangedAt { get; set; }
        /// <summary>Deleted users are kept so getlunchuserchanges can report them.</summary>
        [JsonIgnore]
        public bool Deleted { get; set; }

        public User ToUser(bool withCards)
        {
            return new User
            {
                Id = Id,
                FirstName = FirstName,
                LastName = LastName,
                Cards = withCards ? new List<string>(Cards) : new List<string>(),
                SelfPay = SelfPay,
                VisitorId = VisitorId,
                Rights = Rights
            };
        }
    }

    /// <summary>An interval of a place; the wire type has no place id.</summary>
    public class PlaceInterval : Interval
    {
        public int PlaceId { get; set; }

        public Interval ToInterval()
        {
            return new Interval { Id = Id, Name = Name, StartMin = StartMin, StopMin = StopMin };
        }
    }

    /// <summary>A diner's order of one menu; LunchStatus 1 ordered, 2 served.</summary>
    public class StoredOrder : LunchGetOrderedMenuIdData
    {
        public int UserId { get; set; }

        public LunchGetOrderedMenuIdData ToData()
        {
            return new LunchGetOrderedMenuIdData
            {
                Date = Date,
                MenuId = MenuId,
                MenuGroupId = MenuGroupId,
                ScheduleId = ScheduleId,
                IntervalId = IntervalId,
                LunchStatus = LunchStatus
            };
        }
    }
}
