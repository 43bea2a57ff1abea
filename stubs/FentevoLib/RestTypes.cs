// Stand-in for the maker's REST contract library: the request and response types that the
// terminal, the REST client and the server stand-in exchange as XML (or JSON) on the wire.
using System;
using System.Collections.Generic;
using System.Net;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.Rest.Shared.Responses;

namespace Fentevo.Rest.Shared
{
    /// <summary>What the transport saw of the last call.</summary>
    public class RestResponseStatus
    {
        public HttpStatusCode StatusCode { get; set; }
        public string Message { get; set; }
    }
}

namespace Fentevo.Rest.Shared.Requests
{
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }
}

namespace Fentevo.Rest.Shared.Responses
{
    /// <summary>Status codes of a service answer; Status is an int so callers compare it with numbers too.</summary>
    public static class ServiceOperationStatus
    {
        public const int OK = 0;
        public const int Error = 1;
        public const int NotAuthorized = 2;
        public const int NotFound = 3;
        public const int OnlyOneMealPerDay = 4;
    }

    public class ServiceResponse
    {
        public int Status { get; set; }
        public string Message { get; set; }
    }

    public class LoginResponse : ServiceResponse
    {
        public string Token { get; set; }
    }
}

namespace Fentevo.Rest.Services.Access
{
    public class AccessServiceResponse : ServiceResponse
    {
        public List<AccessesCollection> AccessGroups { get; set; } = new List<AccessesCollection>();
    }
}

namespace Fentevo.Rest.Services.Monitor
{
    public class MonitorServiceRequest
    {
    }

    public class MonitorServiceResponse : ServiceResponse
    {
    }
}

namespace Fentevo.Rest.Services.Users
{
    public class UsersServiceRequest
    {
        public bool onlyTAUsers { get; set; }
        public bool getUserCards { get; set; }
        public bool getAccessGroups { get; set; }
        public bool getUserRights { get; set; }
        public bool getFingerTemplates { get; set; }
        public bool getDriveRoutes { get; set; }
        public User User { get; set; }
        public int UserId { get; set; }
        public bool Anonymize { get; set; }
        public int AccessRevisionId { get; set; }
        public List<int> GroupIds { get; set; }
        public int NewRights { get; set; }
    }

    public class UsersServiceResponse : ServiceResponse
    {
        public List<User> Users { get; set; } = new List<User>();
    }
}

namespace Fentevo.Rest.Services.Places
{
    public class PlacesServiceRequest
    {
    }

    public class LunchPlacesResponse : ServiceResponse
    {
        public List<Place> Places { get; set; } = new List<Place>();
    }
}

namespace Fentevo.Rest.Services.Timetables
{
    public class IntervalsListLunchServiceResponse : ServiceResponse
    {
        public List<Interval> Intervals { get; set; } = new List<Interval>();
    }
}

namespace Fentevo.Rest.Services.Apps.Lunch
{
    public class LunchUsersResponse : ServiceResponse
    {
        public List<User> Users { get; set; } = new List<User>();
    }

    public class LunchDaysRequest
    {
        public DateTime startDate { get; set; }
        public int PlaceId { get; set; }
    }

    public class LunchDaysResponse : ServiceResponse
    {
        public List<string> StringDates { get; set; } = new List<string>();
        public List<string> HolidayDates { get; set; } = new List<string>();
    }

    public class LunchGetMenuesRequest
    {
        public int UserId { get; set; }
        public int VisitorId { get; set; }
        public int PlaceId { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }

    public class LunchGetMenuesResponse : ServiceResponse
    {
        public List<LunchMenu> Menus { get; set; } = new List<LunchMenu>();
    }

    /// <summary>One ordered menu of a diner; LunchStatus 2 means it has been served.</summary>
    public class LunchGetOrderedMenuIdData
    {
        public DateTime Date { get; set; }
        public int MenuId { get; set; }
        public int MenuGroupId { get; set; }
        public int ScheduleId { get; set; }
        public int IntervalId { get; set; }
        public int LunchStatus { get; set; }
    }

    public class LunchGetOrderedMenuIdsResponse : ServiceResponse
    {
        public List<LunchGetOrderedMenuIdData> OrderedMenuIds { get; set; } = new List<LunchGetOrderedMenuIdData>();
    }

    public class LunchMenuOrderRequest
    {
        public int UserId { get; set; }
        public DateTime Date { get; set; }
        public int MenuId { get; set; }
        public int ScheduleId { get; set; }
        public int PlaceId { get; set; }
    }

    public class LunchMenuServedRequest
    {
        public List<LunchMenuServedData> ServedLunches { get; set; } = new List<LunchMenuServedData>();
    }

    public class LunchMenuServedResponse : ServiceResponse
    {
        public List<long> SavedIds { get; set; } = new List<long>();
    }

    public class LunchGetLocationIntervalsRequest
    {
        public int PlaceId { get; set; }
    }

    public class LunchGetSchedulesRequest
    {
        public int PlaceId { get; set; }
    }

    public class LunchGetSchedulesResponse : ServiceResponse
    {
        public List<LunchSchedule> Schedules { get; set; } = new List<LunchSchedule>();
    }

    public class LunchLocationSettingsRequest
    {
        public int PlaceId { get; set; }
    }

    public class LunchLocationSettingsResponse : ServiceResponse
    {
        public List<Setting> Settings { get; set; } = new List<Setting>();
        public List<LunchMenuType> MenuTypes { get; set; } = new List<LunchMenuType>();
        public List<LunchMenuGroup> MenuGrouping { get; set; } = new List<LunchMenuGroup>();
    }

    public class LunchGuestsRequest
    {
        public int PlaceId { get; set; }
        public DateTime GuestDate { get; set; }
    }

    public class LunchGuestsResponse : ServiceResponse
    {
        public List<Visitor> guests { get; set; } = new List<Visitor>();
        public List<LunchUserSelectedMeal> meals { get; set; } = new List<LunchUserSelectedMeal>();
    }

    public class LunchMealsStatusRequest
    {
        public int IntervalId { get; set; }
        public DateTime Date { get; set; }
        public int PlaceId { get; set; }
    }

    /// <summary>How many of one menu were ordered and served on a day.</summary>
    public class LunchMealStatus
    {
        public int MenuId { get; set; }
        public int Ordered { get; set; }
        public int Served { get; set; }
    }

    public class LunchMealsStatusResponse : ServiceResponse
    {
        public List<LunchMealStatus> MealStatuses { get; set; } = new List<LunchMealStatus>();
    }
}
