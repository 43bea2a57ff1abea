// Stand-in for the maker's domain library: the domain types with the members that the terminal,
// the REST client and the server stand-in read and write. Plain data; the XML and JSON
// serializers need the parameterless constructors and public setters.
using System;
using System.Collections.Generic;

namespace Fentevo.Domain
{
    public class User
    {
        public User()
        {
        }

        public User(int id)
        {
            Id = id;
        }

        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public List<string> Cards { get; set; } = new List<string>();
        public bool SelfPay { get; set; }
        public int VisitorId { get; set; }
        public int Rights { get; set; }

        public string LastAndFirstName
        {
            get { return LastName + " " + FirstName; }
        }
    }

    public class AccessesCollection
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Country
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Region
    {
        public int Id { get; set; }
        public int CountryId { get; set; }
        public string Name { get; set; }
    }

    public class RegionHoliday
    {
        public int RegionId { get; set; }
        public DateTime Date { get; set; }
        public string Name { get; set; }
    }

    public class Place
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool isLunchLocation { get; set; }
    }

    public class Interval
    {
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>Minutes from midnight; StartMin and StopMin both 0 mean the whole day.</summary>
        public int StartMin { get; set; }
        public int StopMin { get; set; }
    }

    public class Visitor
    {
        public int Id { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
    }

    public class Setting
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}

namespace Fentevo.Domain.Lunch
{
    public class LunchMenu
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public int IntervalId { get; set; }
        public int MenuGroupId { get; set; }
        public string Title { get; set; }
        public string LunchDesc { get; set; }
        public decimal Price { get; set; }
    }

    public class LunchMenuType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class LunchMenuGroup
    {
        public int Id { get; set; }
        public int MenuTypeId { get; set; }
    }

    public class LunchSchedule
    {
        public int Id { get; set; }
        public int IntervalId { get; set; }
        /// <summary>Arrival time in minutes from midnight.</summary>
        public int Minutes { get; set; }

        public string toTimeString()
        {
            return string.Format("{0:00}:{1:00}", Minutes / 60, Minutes % 60);
        }
    }

    /// <summary>A meal chosen for a visitor (guest) of a lunch location.</summary>
    public class LunchUserSelectedMeal
    {
        public int Id { get; set; }
        public int VisitorId { get; set; }
        public int MenuId { get; set; }
        public DateTime Date { get; set; }
    }

    public class LunchMenuServedData
    {
        public long CacheId { get; set; }
        public int UserId { get; set; }
        public int VisitorId { get; set; }
        public int MenuId { get; set; }
        public int PlaceId { get; set; }
        public int IntervalId { get; set; }
        public DateTime TimeServed { get; set; }
        public string Card { get; set; }

        public override string ToString()
        {
            return "CacheId=" + CacheId + " UserId=" + UserId + " VisitorId=" + VisitorId + " MenuId=" + MenuId + " IntervalId=" + IntervalId + " Time=" + TimeServed;
        }
    }

    public static class LunchPlaceSetting
    {
        /// <summary>A place's setting key is "placeId-SettingKey", e.g. "1-NumberOfBlockedDays".</summary>
        public enum SettingKey { NumberOfBlockedDays, TimeBeforeLunchBlock, RequireArrivalSchedule, ShowCurrentDay }
    }
}
