// Stand-in for the attendance server: an HttpListener that answers the terminal's POSTs, one at a
// time on a background thread. XML calls read the request with XmlWire and answer the response
// type the client reads; the two region calls answer JSON. Every answer is computed from the
// loaded data and what was posted before; nothing is written back to the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.Rest.Client.Shared;
using Fentevo.Rest.Services.Access;
using Fentevo.Rest.Services.Apps.Lunch;
using Fentevo.Rest.Services.Monitor;
using Fentevo.Rest.Services.Places;
using Fentevo.Rest.Services.Timetables;
using Fentevo.Rest.Services.Users;
using Fentevo.Rest.Shared;
using Fentevo.Rest.Shared.Requests;
using Fentevo.Rest.Shared.Responses;
using Newtonsoft.Json;

namespace FentevoServer
{
    public class StandInServer
    {
        private readonly StandInData data;
        private readonly string userName;
        private readonly string password;
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly Dictionary<string, Func<string, ServiceResponse>> xmlPaths;
        private readonly object sync = new object();
        private HttpListener listener;
        private Thread thread;

        public StandInServer(StandInData data, string userName, string password)
        {
            this.data = data;
            this.userName = userName;
            this.password = password;
            xmlPaths = new Dictionary<string, Func<string, ServiceResponse>>
            {
                { "/apps/lunch/getlunchusers", body => GetLunchUsers() },
                { "/apps/lunch/getlunchuserchanges", body => GetLunchUserChanges(Read<LunchDaysRequest>(body)) },
                { "/apps/lunch/getmenues", body => GetMenus(Read<LunchGetMenuesRequest>(body)) },
                { "/apps/lunch/getorderedmenuids", body => GetOrderedMenuIds(Read<LunchGetMenuesRequest>(body)) },
                { "/apps/lunch/ordermenu", body => OrderMenu(Read<LunchMenuOrderRequest>(body)) },
                { "/apps/lunch/saveservedlunch", body => SaveServedLunch(Read<LunchMenuServedRequest>(body)) },
                { "/access/places/getalllunchlocations", body => GetLunchLocations() },
                { "/apps/lunch/getplaceintervals", body => GetPlaceIntervals(Read<LunchGetLocationIntervalsRequest>(body)) },
                { "/apps/lunch/getschedules", body => GetSchedules(Read<LunchGetSchedulesRequest>(body)) },
                { "/apps/lunch/getlunchlocationssettings", body => GetLocationSettings(Read<LunchLocationSettingsRequest>(body)) },
                { "/apps/lunch/getlunchlocationmenutypes", body => GetLocationMenuTypes(Read<LunchLocationSettingsRequest>(body)) },
                { "/apps/lunch/getguestsforlocation", body => GetGuests(Read<LunchGuestsRequest>(body)) },
                { "/apps/lunch/getlunchdates", body => GetLunchDates(Read<LunchDaysRequest>(body)) },
                { "/apps/lunch/getlunchmealoverview", body => GetMealOverview(Read<LunchMealsStatusRequest>(body)) },
                { "/access/users/get", body => GetUsers(Read<UsersServiceRequest>(body)) },
                { "/access/users/add", body => AddUser(Read<UsersServiceRequest>(body)) },
                { "/access/users/update", body => UpdateUser(Read<UsersServiceRequest>(body)) },
                { "/access/users/delete", body => DeleteUser(Read<UsersServiceRequest>(body)) },
                { "/access/access/readgroups", body => new AccessServiceResponse { AccessGroups = data.AccessGroups } },
                { "/access/monitor/sendtables", body => SendTables() }
            };
        }

        /// <summary>When set, gets one line per request: the path, the HTTP status and the answer's Status.</summary>
        public TextWriter Log { get; set; }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
            thread.Join();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }
                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            int code = 200;
            string contentType = "application/xml";
            string answer = "";
            string note = "";
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                lock (sync)
                {
                    ServiceResponse response = null;
                    if (path == "/Regions/GetAllCountries")
                    {
                        contentType = "application/json";
                        answer = JsonConvert.SerializeObject(new { Status = ServiceOperationStatus.OK, Countries = data.Countries });
                    }
                    else if (path == "/Regions/GetAllRegions")
                    {
                        contentType = "application/json";
                        answer = JsonConvert.SerializeObject(new { Status = ServiceOperationStatus.OK, Regions = data.Regions, RegionHolidays = data.RegionHolidays });
                    }
                    else if (path == FentevoRestClientShared.LoginPath)
                        response = Login(Read<LoginRequest>(body));
                    else if (!xmlPaths.ContainsKey(path))
                        code = 404;
                    else if (!tokens.Contains(context.Request.Headers[FentevoRestClientShared.TokenHeader] ?? ""))
                        code = 401;
                    else
                        response = xmlPaths[path](body);

                    if (response != null)
                    {
                        answer = XmlWire.Serialize(response);
                        note = " Status " + response.Status;
                    }
                }
            }
            catch (Exception ex)
            {
                code = 500;
                contentType = "text/plain";
                answer = ex.Message;
                note = " " + ex.GetType().Name + ": " + ex.Message;
            }

            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = code;
                context.Response.ContentType = contentType + "; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                // The client has gone (or the listener already answered it); the server goes on.
                note += " (not sent: " + ex.Message + ")";
            }
            Log?.WriteLine(path + " -> " + code + note);
        }

        private static T Read<T>(string body)
        {
            return (T)XmlWire.Deserialize(typeof(T), body);
        }

        private LoginResponse Login(LoginRequest request)
        {
            var response = new LoginResponse();
            if (request.Username == userName && request.Password == password)
            {
                response.Status = ServiceOperationStatus.OK;
                response.Token = Guid.NewGuid().ToString();
                tokens.Add(response.Token);
            }
            else
            {
                response.Status = ServiceOperationStatus.NotAuthorized;
                response.Message = "Wrong user name or password.";
            }
            return response;
        }

        #region Lunch

        private int PlaceOf(int intervalId)
        {
            return data.Intervals.Where(i => i.Id == intervalId).Select(i => i.PlaceId).FirstOrDefault();
        }

        private LunchMenu MenuOf(int menuId)
        {
            return data.Menus.FirstOrDefault(m => m.Id == menuId);
        }

        private static bool InRange(DateTime date, LunchGetMenuesRequest request)
        {
            return date >= request.DateFrom.Date && date <= request.DateTo.Date;
        }

        private static string DayText(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private ServiceResponse GetLunchUsers()
        {
            var response = new LunchUsersResponse();
            response.Users = data.Users.Where(u => !u.Deleted).Select(u => u.ToUser(true)).ToList();
            return response;
        }

        /// <summary>Users changed after startDate; a deleted user comes as its bare id, without names or cards.</summary>
        private ServiceResponse GetLunchUserChanges(LunchDaysRequest request)
        {
            var response = new LunchUsersResponse();
            foreach (var user in data.Users.Where(u => u.ChangedAt > request.startDate))
                response.Users.Add(user.Deleted ? new User(user.Id) : user.ToUser(true));
            return response;
        }

        private ServiceResponse GetMenus(LunchGetMenuesRequest request)
        {
            var response = new LunchGetMenuesResponse();
            response.Menus = data.Menus.Where(m => PlaceOf(m.IntervalId) == request.PlaceId && InRange(m.Date, request))
                .OrderBy(m => m.Date).ThenBy(m => m.Id).ToList();
            return response;
        }

        /// <summary>A user's orders, or for UserId 0 the meals of the visitor, served when a served lunch says so.</summary>
        private ServiceResponse GetOrderedMenuIds(LunchGetMenuesRequest request)
        {
            var response = new LunchGetOrderedMenuIdsResponse();
            if (request.UserId != 0)
            {
                response.OrderedMenuIds = data.Orders.Where(o => o.UserId == request.UserId && InRange(o.Date, request))
                    .OrderBy(o => o.Date).Select(o => o.ToData()).ToList();
            }
            else if (request.VisitorId != 0)
            {
                foreach (var meal in data.Meals.Where(m => m.VisitorId == request.VisitorId && InRange(m.Date, request)).OrderBy(m => m.Date))
                {
                    var menu = MenuOf(meal.MenuId);
                    bool served = data.ServedLunches.Any(s => s.UserId == 0 && s.VisitorId == meal.VisitorId
                        && s.TimeServed.Date == meal.Date && s.IntervalId == menu.IntervalId);
                    response.OrderedMenuIds.Add(new LunchGetOrderedMenuIdData
                    {
                        Date = meal.Date,
                        MenuId = meal.MenuId,
                        MenuGroupId = menu.MenuGroupId,
                        IntervalId = menu.IntervalId,
                        LunchStatus = served ? 2 : 1
                    });
                }
            }
            return response;
        }

        /// <summary>
        /// Orders a menu, or takes the order back when the diner orders the same menu again; a
        /// second menu in the same interval and day is refused. Answers the diner's orders of that day.
        /// </summary>
        private ServiceResponse OrderMenu(LunchMenuOrderRequest request)
        {
            var response = new LunchGetOrderedMenuIdsResponse();
            DateTime day = request.Date.Date;
            var menu = data.Menus.FirstOrDefault(m => m.Id == request.MenuId && m.Date == day);
            if (menu == null)
            {
                response.Status = ServiceOperationStatus.Error;
                response.Message = "Menu " + request.MenuId + " is not offered on " + DayText(day) + ".";
                return response;
            }

            var same = data.Orders.FirstOrDefault(o => o.UserId == request.UserId && o.Date == day && o.MenuId == menu.Id);
            if (same != null)
            {
                data.Orders.Remove(same);
            }
            else if (data.Orders.Any(o => o.UserId == request.UserId && o.Date == day && o.IntervalId == menu.IntervalId))
            {
                response.Status = ServiceOperationStatus.OnlyOneMealPerDay;
                response.Message = "User " + request.UserId + " already has a meal ordered in this interval on " + DayText(day) + ".";
            }
            else
            {
                data.Orders.Add(new StoredOrder
                {
                    UserId = request.UserId,
                    Date = day,
                    MenuId = menu.Id,
                    MenuGroupId = menu.MenuGroupId,
                    IntervalId = menu.IntervalId,
                    ScheduleId = request.ScheduleId,
                    LunchStatus = 1
                });
            }
            response.OrderedMenuIds = data.Orders.Where(o => o.UserId == request.UserId && o.Date == day).Select(o => o.ToData()).ToList();
            return response;
        }

        /// <summary>Stores each served lunch and marks the diner's order of that day and interval served.</summary>
        private ServiceResponse SaveServedLunch(LunchMenuServedRequest request)
        {
            var response = new LunchMenuServedResponse();
            foreach (var lunch in request.ServedLunches)
            {
                data.ServedLunches.Add(lunch);
                if (lunch.UserId != 0)
                {
                    foreach (var order in data.Orders.Where(o => o.UserId == lunch.UserId && o.Date == lunch.TimeServed.Date && o.IntervalId == lunch.IntervalId))
                        order.LunchStatus = 2;
                }
                response.SavedIds.Add(lunch.CacheId);
            }
            return response;
        }

        private ServiceResponse GetLunchLocations()
        {
            var response = new LunchPlacesResponse();
            response.Places = data.Places.Where(p => p.isLunchLocation).ToList();
            return response;
        }

        private ServiceResponse GetPlaceIntervals(LunchGetLocationIntervalsRequest request)
        {
            var response = new IntervalsListLunchServiceResponse();
            response.Intervals = data.Intervals.Where(i => i.PlaceId == request.PlaceId).Select(i => i.ToInterval()).ToList();
            return response;
        }

        private ServiceResponse GetSchedules(LunchGetSchedulesRequest request)
        {
            var response = new LunchGetSchedulesResponse();
            response.Schedules = data.Schedules.Where(s => PlaceOf(s.IntervalId) == request.PlaceId).ToList();
            return response;
        }

        private ServiceResponse GetLocationSettings(LunchLocationSettingsRequest request)
        {
            var response = new LunchLocationSettingsResponse();
            response.Settings = data.Settings.Where(s => s.Key.StartsWith(request.PlaceId + "-") || s.Key == "CardNumberLength").ToList();
            return response;
        }

        /// <summary>The menu groups used by the place's menus, and their types.</summary>
        private ServiceResponse GetLocationMenuTypes(LunchLocationSettingsRequest request)
        {
            var response = new LunchLocationSettingsResponse();
            var groupIds = data.Menus.Where(m => PlaceOf(m.IntervalId) == request.PlaceId).Select(m => m.MenuGroupId).Distinct().ToList();
            response.MenuGrouping = data.MenuGroups.Where(g => groupIds.Contains(g.Id)).ToList();
            response.MenuTypes = data.MenuTypes.Where(t => response.MenuGrouping.Any(g => g.MenuTypeId == t.Id)).ToList();
            return response;
        }

        private ServiceResponse GetGuests(LunchGuestsRequest request)
        {
            var response = new LunchGuestsResponse();
            response.meals = data.Meals.Where(m => m.Date == request.GuestDate.Date && PlaceOf(MenuOf(m.MenuId).IntervalId) == request.PlaceId).ToList();
            response.guests = data.Visitors.Where(v => response.meals.Any(m => m.VisitorId == v.Id)).ToList();
            return response;
        }

        /// <summary>The days of the seven from startDate on which the place offers a menu, and the holidays among them, as yyyy-MM-dd.</summary>
        private ServiceResponse GetLunchDates(LunchDaysRequest request)
        {
            var response = new LunchDaysResponse();
            for (int i = 0; i < 7; i++)
            {
                DateTime day = request.startDate.Date.AddDays(i);
                if (!data.Menus.Any(m => m.Date == day && PlaceOf(m.IntervalId) == request.PlaceId))
                    continue;
                response.StringDates.Add(DayText(day));
                if (data.Holidays.Contains(day))
                    response.HolidayDates.Add(DayText(day));
            }
            return response;
        }

        /// <summary>For each menu of the interval and day: how many were ordered (orders and visitor meals) and served.</summary>
        private ServiceResponse GetMealOverview(LunchMealsStatusRequest request)
        {
            var response = new LunchMealsStatusResponse();
            DateTime day = request.Date.Date;
            foreach (var menu in data.Menus.Where(m => m.IntervalId == request.IntervalId && m.Date == day))
            {
                response.MealStatuses.Add(new LunchMealStatus
                {
                    MenuId = menu.Id,
                    Ordered = data.Orders.Count(o => o.MenuId == menu.Id) + data.Meals.Count(m => m.MenuId == menu.Id),
                    Served = data.ServedLunches.Count(s => s.MenuId == menu.Id && s.TimeServed.Date == day)
                });
            }
            return response;
        }

        #endregion

        #region Users, access groups, monitor

        private StoredUser FindUser(int id)
        {
            return data.Users.FirstOrDefault(u => u.Id == id && !u.Deleted);
        }

        private static UsersServiceResponse NotFound(int id)
        {
            return new UsersServiceResponse { Status = ServiceOperationStatus.NotFound, Message = "User " + id + " not found." };
        }

        /// <summary>One user by id (with cards) when User is set, else all users, with cards when asked.</summary>
        private ServiceResponse GetUsers(UsersServiceRequest request)
        {
            if (request.User != null)
            {
                var user = FindUser(request.User.Id);
                if (user == null)
                    return NotFound(request.User.Id);
                var one = new UsersServiceResponse();
                one.Users.Add(user.ToUser(true));
                return one;
            }
            var response = new UsersServiceResponse();
            response.Users = data.Users.Where(u => !u.Deleted).Select(u => u.ToUser(request.getUserCards)).ToList();
            return response;
        }

        private ServiceResponse AddUser(UsersServiceRequest request)
        {
            var user = new StoredUser
            {
                Id = data.Users.Count == 0 ? 1 : data.Users.Max(u => u.Id) + 1,
                FirstName = request.User.FirstName,
                LastName = request.User.LastName,
                Cards = request.User.Cards ?? new List<string>(),
                SelfPay = request.User.SelfPay,
                VisitorId = request.User.VisitorId,
                Rights = request.User.Rights,
                GroupIds = request.GroupIds ?? new List<int>(),
                ChangedAt = DateTime.Now
            };
            data.Users.Add(user);
            var response = new UsersServiceResponse();
            response.Users.Add(user.ToUser(true));
            return response;
        }

        private ServiceResponse UpdateUser(UsersServiceRequest request)
        {
            var user = FindUser(request.User.Id);
            if (user == null)
                return NotFound(request.User.Id);
            user.FirstName = request.User.FirstName;
            user.LastName = request.User.LastName;
            user.Cards = request.User.Cards ?? new List<string>();
            user.SelfPay = request.User.SelfPay;
            user.VisitorId = request.User.VisitorId;
            user.Rights = request.NewRights;
            user.GroupIds = request.GroupIds ?? new List<int>();
            user.ChangedAt = DateTime.Now;
            var response = new UsersServiceResponse();
            response.Users.Add(user.ToUser(true));
            return response;
        }

        /// <summary>Deletes the user, or with Anonymize keeps it with its names replaced and its cards removed.</summary>
        private ServiceResponse DeleteUser(UsersServiceRequest request)
        {
            var user = FindUser(request.UserId);
            if (user == null)
                return NotFound(request.UserId);
            var response = new UsersServiceResponse();
            user.ChangedAt = DateTime.Now;
            if (request.Anonymize)
            {
                user.FirstName = "Anonymous";
                user.LastName = "User " + user.Id;
                user.Cards = new List<string>();
                response.Users.Add(user.ToUser(true));
            }
            else
            {
                user.Deleted = true;
                response.Message = "User " + user.Id + " deleted.";
            }
            return response;
        }

        private ServiceResponse SendTables()
        {
            var response = new MonitorServiceResponse();
            response.Message = "Tables of " + data.Users.Count(u => !u.Deleted) + " users queued for the door controllers.";
            return response;
        }

        #endregion
    }
}
