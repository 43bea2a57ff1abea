/*
 * Connects to a Codeks REST server and wraps each lunch endpoint in a static method. It also reads
 * and writes a local domain cache of users and served lunches. ConnectCodeks must run first,
 * because every other method uses the shared static codeksClient. Most service calls follow one
 * pattern: check the connection, reconnect once if needed, call ExecuteXML with an endpoint path
 * and a fresh RestResponseStatus, and on an exception log it and return a fallback (empty list,
 * error response or null). Served lunches are written to the local cache before being sent to the
 * server, and confirmed ids are marked back in the cache. A pair of AES helpers turns a password
 * into a Base64 string and back, using the shared AesKey and AesIV fields.
 */
using Fentevo.Domain;
using Fentevo.Domain.Lunch;
using Fentevo.FentevoLib.Logger;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Rest.Client.Win;
using Fentevo.Rest.Services.Apps.Lunch;
using Fentevo.Rest.Services.Places;
using Fentevo.Rest.Services.Timetables;
using Fentevo.Rest.Shared;
using Fentevo.Rest.Shared.Responses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;

namespace Fentevo.Lunch.Client.Win.AppLogic
{

    /// <summary>
    /// A static-only holder: all state lives in static fields (the logger, the REST client and the
    /// AES key material), so every caller in the process shares one connection.
    /// </summary>
    public class Repository
    {

        #region Rest service management
        /// <summary>
        /// One logger shared by every method here; messages pass a Message code plus text, and some
        /// calls add the method name and extra arguments.
        /// </summary>
        static IMessageLog log = MessageLogFactory.GetMessageLogger();



        /// <summary>
        /// Stays null until ConnectCodeks runs. Every service method except the two user fetches
        /// calls IsConnected on it first, so calling any of them before ConnectCodeks throws
        /// outside their try blocks.
        /// </summary>
        internal static FentevoRestClientWin codeksClient = null;

        /// <summary>
        /// Functino to connect to codeks server
        /// </summary>
        /// <returns></returns>
        internal static bool ConnectCodeks()
        {
            // Builds a new client on every call, replacing the previous instance, with host, port,
            // credentials, timeout and repeat count taken from Configuration.
            codeksClient = new FentevoRestClientWin(Configuration.codeksHost, Configuration.codeksPort, Configuration.codeksUser, Configuration.codeksPass, Configuration.restCallTimeout, Configuration.restCallRepeat);
            bool success = false;
            try
            {
                // Login uses the long timeout rather than the normal per-call timeout. Its boolean
                // result is what the method returns.
                success = codeksClient.Login(Configuration.restCallLongTimeout);
                log.LogMessage(Message.M1004_EventInformation, "Login to Codeks", "");
            }
            catch (Exception exc)
            {
                log.LogMessage(Message.M1002_EventException, "Login to Codeks failed", exc);

            }
            // Stays false when Login throws, since success is only assigned by a Login call that
            // returns.
            return success;
        }


        /// <summary>
        /// Function to disconnect from Codeks server
        /// </summary>
        /// <returns></returns>
        internal static bool DisconnectCodeks()
        {
            bool success = false;
            try
            {
                log.LogMessage(Message.M1004_EventInformation, "Logged out from Codeks", "");

            }
            catch (Exception exc)
            {
                log.LogMessage(Message.M1005_EventError, "Logout from Codeks failed", exc);
            }
            return success;
        }



        /// <summary>
        /// Attempts at most one new login per call, and only when the client reports it is
        /// disconnected. The second IsConnected check decides the result, so a login that returns
        /// without connecting still yields false.
        /// </summary>
        public static bool ReConnectCodeks()
        {
            if (!codeksClient.IsConnected())
            {
                log.LogMessage(Message.M1004_EventInformation, "Trying to reconnect Codeks... ", "");
                ConnectCodeks();
            }
            if (!codeksClient.IsConnected())
            {
                log.LogMessage(Message.M1002_EventException, "Reconnect to codeks failed ", "");

                return false;
            
            }
            else
            {
                log.LogMessage(Message.M1004_EventInformation, "Reconnect to codeks failed ", "");
                return true;
            }

        }



        #endregion


        #region Service API

        /// <summary>
        /// Function to fetch codeks users from codeks and save info to domain cache
        /// </summary>
        public static void GetCodeksUsers()
        {
            // The status object is passed by ref into ExecuteXML, which may fill it; a new one is
            // made per request.
            Fentevo.Rest.Shared.RestResponseStatus serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
            try
            {
                // Fetches the full user list with the long timeout, as a full load can take longer
                // than an incremental one.
                Fentevo.Rest.Services.Apps.Lunch.LunchUsersResponse usersResp =
                codeksClient.ExecuteXML<Fentevo.Rest.Services.Apps.Lunch.LunchUsersResponse>("/apps/lunch/getlunchusers", "", ref serviceStatus, Configuration.restCallLongTimeout);
                if (usersResp != null)
                {
                    // An empty list leaves the cache as it was, so a server that returns no users
                    // does not clear the cached ones.
                    if (usersResp.Users.Count > 0)
                    {
                        // FillCacheData takes the complete set, while GetCodeksUserChanges passes
                        // only deltas to UpdateCacheData; call this one first to seed the cache.
                        DomainCache.DomainCacheManager.FillCacheData(usersResp.Users);
                    }
                }
            }
            catch (Exception exc)
            {
                log.LogMessage(Message.M1002_EventException, "Failed to get users from server", exc);

            }
        }



        /// <summary>
        /// Function to fetch users from codeks and save info to domain cache
        /// </summary>
        public static void GetCodeksUserChanges(DateTime changesAfter)
        {
            // Like GetCodeksUsers, this does not check the connection first; a missing or broken
            // client shows up as a logged exception.
            Fentevo.Rest.Shared.RestResponseStatus serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
            try
            {
                // The request reuses LunchDaysRequest and only sets startDate, which the endpoint
                // takes as the cut-off for changes.
                Fentevo.Rest.Services.Apps.Lunch.LunchDaysRequest request = new Fentevo.Rest.Services.Apps.Lunch.LunchDaysRequest();
                request.startDate = changesAfter;
                Fentevo.Rest.Services.Apps.Lunch.LunchUsersResponse usersResp =
                codeksClient.ExecuteXML<Fentevo.Rest.Services.Apps.Lunch.LunchUsersResponse>("/apps/lunch/getlunchuserchanges", request, ref serviceStatus);
                if (usersResp != null)
                {
                    if (usersResp.Users.Count > 0)
                    {
                        // Merges the changed users into existing cache data instead of replacing
                        // it, so only users returned by the server are touched.
                        DomainCache.DomainCacheManager.UpdateCacheData(usersResp.Users);
                    }
                }
            }
            catch (Exception exc)
            {
                log.LogMessage(Message.M1002_EventException, "Failed to get users from server", exc);

            }
        }






        /// <summary>
        /// Returns the server's response unchanged on success. On a lost connection or an exception
        /// it returns a new response with Status Error and a fixed message, so callers always get a
        /// non-null object.
        /// </summary>
        public static LunchGetOrderedMenuIdsResponse GetOrderedMenuIds(int userId, DateTime dateFrom, DateTime dateTo, int visitorId)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    LunchGetMenuesRequest menuRequest = new LunchGetMenuesRequest();
                    menuRequest.UserId = userId;
                    menuRequest.DateFrom = dateFrom;
                    menuRequest.DateTo = dateTo;
                    menuRequest.VisitorId = visitorId;

                    RestResponseStatus serviceStatus = new RestResponseStatus();

                    // Returning inside the try means the error response below is only built when
                    // this call throws or the client never connected.
                    return codeksClient.ExecuteXML<LunchGetOrderedMenuIdsResponse>("/apps/lunch/getorderedmenuids", menuRequest, ref serviceStatus);

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get ordered menus!", e);
                }
            }
            // The fallback message is shown as a fixed text, and the same fallback is built in
            // SaveOrderedMenuToCodeks.
            LunchGetOrderedMenuIdsResponse result = new LunchGetOrderedMenuIdsResponse();
            result.Status = Fentevo.Rest.Shared.Responses.ServiceOperationStatus.Error;
            result.Message = "Povezava s Codeks strežnikom prekinjena";
            return result;
        }


        /// <summary>
        /// The place comes from Configuration.PlaceId, not from a parameter, so the menus are
        /// always for the configured location.
        /// </summary>
        public static List<LunchMenu> GetAvailableMenus(DateTime dateFrom, DateTime dateTo)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    var menuesRequest = new LunchGetMenuesRequest();
                    menuesRequest.DateFrom = dateFrom;
                    menuesRequest.DateTo = dateTo;
                    menuesRequest.PlaceId = Configuration.PlaceId;
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    LunchGetMenuesResponse menues = codeksClient.ExecuteXML<LunchGetMenuesResponse>("/apps/lunch/getmenues", menuesRequest, ref serviceStatus);
                    // If the call throws, the catch logs it and the method returns an empty list
                    // instead.
                    return menues.Menus;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get available menus!", e);
                }
            }
            // Callers get an empty list both when disconnected and after an exception, so they
            // cannot tell those cases from a day with no menus.
            return new List<LunchMenu>();
        }


        /// <summary>
        /// A pass-through to SaveOrderedMenuToCodeks with the same arguments and result.
        /// </summary>
        public static LunchGetOrderedMenuIdsResponse SaveOrderedMenu(int userId, DateTime date, int menuId, int scheduleId)
        {
                return SaveOrderedMenuToCodeks(userId, date, menuId, scheduleId);
        }


        public static LunchGetOrderedMenuIdsResponse SaveOrderedMenuToCodeks(int userId, DateTime date, int menuId, int scheduleId)
        {


            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    LunchMenuOrderRequest menuOrderRequest = new LunchMenuOrderRequest();
                    menuOrderRequest.UserId = userId;
                    menuOrderRequest.Date = date;
                    menuOrderRequest.MenuId = menuId;
                    menuOrderRequest.ScheduleId = scheduleId;
                    // PlaceId again comes from Configuration, so an order is always recorded
                    // against this client's location.
                    menuOrderRequest.PlaceId = Configuration.PlaceId;

                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    // The ordermenu endpoint answers with the same response type as
                    // getorderedmenuids, so callers get the updated ordered state in one call.
                    return codeksClient.ExecuteXML<LunchGetOrderedMenuIdsResponse>("/apps/lunch/ordermenu", menuOrderRequest, ref serviceStatus);

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to save ordered menu!", e);
                }
            }
            LunchGetOrderedMenuIdsResponse result = new LunchGetOrderedMenuIdsResponse();
            result.Status = Fentevo.Rest.Shared.Responses.ServiceOperationStatus.Error;
            result.Message = "Povezava s Codeks strežnikom prekinjena";
            return result;
        }

        /// <summary>
        /// Records a served lunch locally first and then on the server, so a failed server write
        /// still leaves the lunch in the cache.
        /// </summary>
        public static void SaveServedLunch(LunchMenuServedData lunchData)
        {
            // A lunch with both UserId and VisitorId at zero comes from an unrecognised card and
            // is dropped before anything is written.
            if (lunchData.UserId == 0 && lunchData.VisitorId == 0)
            {
                log.LogMessage(Message.M1004_EventInformation, "Unknown card - Ignoring (served lunch not saved)", "");
                return;
            }



            // CacheId zero means the record has no cache row yet. A new row's id is stored back on
            // lunchData, so the later server save and any retry use the updated id.
            if (lunchData.CacheId == 0)
            { //nikol sicer ne bi smelo bit null....
                lunchData.CacheId = SaveServedLunchToCache(lunchData);
            }
            else
            { //tk updeitamo satus
                UpdateLunchInCache(lunchData);
            }
            // Runs on both paths, including when the cache write failed and CacheId stayed zero.
            SaveServedLunchToCodeks(lunchData);

        }

        /// <summary>
        /// Returns the new cache row id, or zero when the card is unknown or the cache write
        /// throws. Zero is the same value SaveServedLunch treats as "not cached".
        /// </summary>
        public static long SaveServedLunchToCache(LunchMenuServedData lunchData)
        {


            log.LogMessage(Message.M1004_EventInformation, "IN", "", "SaveServedLunchToCache", null, 10);


            long cacheId = 0;

            // The unknown-card check is repeated here and in SaveServedLunchToCodeks, so each
            // method is safe to call on its own.
            if (lunchData.UserId == 0 && lunchData.VisitorId == 0)
            {
                log.LogMessage(Message.M1004_EventInformation, "Unknown card - Ignoring (served lunch not saved)", "");
                return cacheId;
            }




            try
            {
                // Card, menu, place, interval, serve time and visitor go to the cache as separate
                // values; CacheId is not passed because it is assigned here.
                cacheId = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.SaveServedLunchToCache(lunchData.UserId, lunchData.Card, lunchData.MenuId, lunchData.PlaceId, lunchData.IntervalId, lunchData.TimeServed, lunchData.VisitorId);
            }
            catch (Exception e)
            {
                log.LogMessage(Message.M1001_EventError, "Failed to save served menu to local cache!", lunchData.ToString(), "SaveServedLunchToCache", e, -1);
            }

            log.LogMessage(Message.M1004_EventInformation, "OUT", "", "SaveServedLunchToCache", null, 10);


            return cacheId;
        }

        /// <summary>
        /// Overwrites the cache row named by lunchData.CacheId with the current field values;
        /// exceptions are logged, not rethrown.
        /// </summary>
        public static void UpdateLunchInCache(LunchMenuServedData lunchData)
        {
            try
            {
                Fentevo.Lunch.Client.DomainCache.DomainCacheManager.UpdateServedLunchInCache(lunchData.CacheId, lunchData.UserId, lunchData.Card, lunchData.MenuId, lunchData.PlaceId, lunchData.IntervalId, lunchData.TimeServed, lunchData.VisitorId);
            }
            catch (Exception e)
            {
                log.LogMessage(Message.M1001_EventError, "Failed to update served menu to local cache!", lunchData.ToString(), "UpdateLunchInCache", e, -1);
            }
        }


        /// <summary>
        /// Sends one served lunch to the server and marks every id the server returns as saved in
        /// the local cache. Failures are only logged, so the record stays in the cache as it was.
        /// </summary>
        public static void SaveServedLunchToCodeks(LunchMenuServedData lunchData)
        {
            if (lunchData.UserId == 0 && lunchData.VisitorId == 0)
            {
                log.LogMessage(Message.M1004_EventInformation, "Unknown card - Ignoring (served lunch not saved)", "");
                return;
            }

            log.LogMessage(Message.M1004_EventInformation, "IN", "", "SaveServedLunchToCodeks", null, 10);

            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    LunchMenuServedRequest menuRequest = new LunchMenuServedRequest();
                    // The request holds a list, so one call could carry several lunches; here it
                    // always carries exactly one.
                    menuRequest.ServedLunches.Add(lunchData);
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    LunchMenuServedResponse response = codeksClient.ExecuteXML<LunchMenuServedResponse>("/apps/lunch/saveservedlunch", menuRequest, ref serviceStatus);

                    log.LogMessage(Message.M1004_EventInformation, "SaveServedLunchToCodeks. SavedId: " + String.Join(", ", response.SavedIds.ToArray()), "");

                    // markira tudi tiste, ki so ziher shranjeni v bazi, zaradi iste prostornine bitov (uint vs long)
                    foreach (long savedId in response.SavedIds)
                    {
                        // Each returned id is converted from long to int before being marked in
                        // the cache.
                        DomainCacheManager.MarkCachedLunchSaved((int)savedId);
                    }

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to save served menu to Codeks", e);
                }
            }
            else
                log.LogMessage(Message.M1001_EventError, "Failed to save served menu to Codeks, broken connection", "");

            log.LogMessage(Message.M1004_EventInformation, "OUT", "", "SaveServedLunchToCodeks", null, 10);
        }




        /// <summary>
        /// The request carries no filter values; the endpoint path alone selects the lunch
        /// locations.
        /// </summary>
        public static List<Place> GetLunchLocations()
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    PlacesServiceRequest lp = new PlacesServiceRequest();

                    // we are trying to get locations that are actually visible on screen

                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    // This endpoint is under /access/places rather than /apps/lunch, unlike the
                    // other lunch calls here.
                    LunchPlacesResponse lr = codeksClient.ExecuteXML<LunchPlacesResponse>("/access/places/getalllunchlocations", lp, ref serviceStatus);

                    return lr.Places;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get lunch locations!", e);
                }

            }
            return new List<Place>();
        }

        /// <summary>
        /// Unlike most calls here, the place is a parameter, so intervals can be loaded for any
        /// location, not only the configured one.
        /// </summary>
        public static List<Interval> GetIntervalsForLocation(int placeId)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    Fentevo.Rest.Services.Apps.Lunch.LunchGetLocationIntervalsRequest request =
                        new Fentevo.Rest.Services.Apps.Lunch.LunchGetLocationIntervalsRequest();
                    request.PlaceId = placeId;
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    IntervalsListLunchServiceResponse response = codeksClient.ExecuteXML<IntervalsListLunchServiceResponse>("/apps/lunch/getplaceintervals", request, ref serviceStatus);
                    // An exception from the call lands in the catch below, and the method then
                    // returns an empty list.
                    return response.Intervals;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get lunch intervals!", e);
                }
            }
            return new List<Interval>();

        }

        /// <summary>
        /// Schedules are requested for Configuration.PlaceId. An empty list comes back when
        /// disconnected or after an error.
        /// </summary>
        public static List<LunchSchedule> GetLunchSchedules()
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    LunchGetSchedulesRequest request = new LunchGetSchedulesRequest();
                    request.PlaceId = Configuration.PlaceId;

                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchGetSchedulesResponse>("/apps/lunch/getschedules", request, ref serviceStatus);
                    return response.Schedules;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get lunch schedules!", e);
                }
            }
            return new List<LunchSchedule>();
        }


        /// <summary>
        /// Reads the location's settings from the server and writes them into static Configuration
        /// fields, so later screens and GetShownDates use the new values.
        /// </summary>
        public static void GetLocationSettings()
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    LunchLocationSettingsRequest request = new LunchLocationSettingsRequest();
                    request.PlaceId = Configuration.PlaceId;

                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchLocationSettingsResponse>("/apps/lunch/getlunchlocationssettings", request, ref serviceStatus);


                    // Defaults used for any setting the server omits. When at least one setting
                    // arrives, each of the four fields is overwritten, so a missing key resets it
                    // to zero or false.
                    int days = 0;
                    int timeBeforeLunchBlock = 0;
                    bool requireArrivalSchedule = false;
                    bool showCurrentDay = false;


                    // A null response or an empty settings list leaves every Configuration value
                    // as it was.
                    if (response != null && response.Settings.Count > 0)
                    {
                        if (response.Settings.Count > 0)
                        {
                            foreach (Setting set in response.Settings)
                            {
                                // CardNumberLength is matched by its full key and parsed into the
                                // hardware enum; other keys go through the prefix handling below.
                                if (set.Key == "CardNumberLength")
                                {
                                    // TryParse writes straight into the Configuration field
                                    // through out, so the fallback on the next line must run to
                                    // replace the value left by a failed parse.
                                    if (!Enum.TryParse<FentevoHardware.CardNumberLength>(set.Value, out Configuration.cardNumberLength))
                                    {
                                        Configuration.cardNumberLength = FentevoHardware.CardNumberLength.DecimalPaddedWith6;
                                    }
                                }
                                else
                                {
                                    // Drops everything up to and including the first '-'; with no
                                    // '-', IndexOf gives -1 and Substring(0) keeps the whole key.
                                    // For example "X-ShowCurrentDay" becomes "ShowCurrentDay".
                                    int dot = set.Key.IndexOf('-');
                                    string settingName = set.Key.Substring(dot + 1);
                                    if (Enum.TryParse(settingName, out LunchPlaceSetting.SettingKey pKey))
                                    {
                                        switch (pKey)
                                        {
                                            case LunchPlaceSetting.SettingKey.NumberOfBlockedDays:

                                                int.TryParse(set.Value, out days);
                                                break;
                                            case LunchPlaceSetting.SettingKey.TimeBeforeLunchBlock:
                                                int.TryParse(set.Value, out timeBeforeLunchBlock);
                                                break;
                                            case LunchPlaceSetting.SettingKey.RequireArrivalSchedule:
                                                // The value must be exactly lowercase "true"; any
                                                // other text, including "True", counts as false.
                                                requireArrivalSchedule = set.Value == "true";
                                                break;
                                            case LunchPlaceSetting.SettingKey.ShowCurrentDay:

                                                showCurrentDay = set.Value == "true";
                                                break;
                                        }


                                    }
                                    else
                                    {
                                        log.LogMessage(Message.M1002_EventException, "Unrecognised lunch setting: " + settingName, "", "GetLocationSettings");
                                    }
                                }

                            }

                            // Applied only after the loop, so all four values change together. An
                            // int.TryParse failure above leaves its value at zero.
                            Configuration.numberOfBlockedkDays = days;
                            Configuration.timeBeforeLunchBlock = timeBeforeLunchBlock;
                            Configuration.RequireArrivalSchedule = requireArrivalSchedule;
                            Configuration.ShowCurrentDay = showCurrentDay;

                        }

                    }



                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get locked days!", e);
                }
            }

        }
        /// <summary>
        /// Returns a new container every time. Its menuTypes and menuGroups are only filled when
        /// the server answers, so on failure the caller gets the container with its defaults.
        /// </summary>
        public static MenuTypeContainer GetLocationMenuTypeData()
        {
            MenuTypeContainer container = new MenuTypeContainer();

            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    LunchLocationSettingsRequest request = new LunchLocationSettingsRequest();
                    request.PlaceId = Configuration.PlaceId;


                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchLocationSettingsResponse>("/apps/lunch/getlunchlocationmenutypes", request,
                        ref serviceStatus);


                    // Both lists are copied from the same response object, so they always come
                    // from one server answer.
                    if (response != null)
                    {
                        container.menuTypes = response.MenuTypes;
                        container.menuGroups = response.MenuGrouping;
                    }

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get menu type data !", e);
                }
            }

            // The container is returned even when disconnected, so callers never get null here.
            return container;
        }






        /// <summary>
        /// Funkcija pridobi podatke o uporabniku iz lokalne baze.
        /// </summary> 
        /// <remarks>Dodano za potrebe offline mode-a.</remarks>
        /// <param name="card"></param>
        /// <returns></returns>
        public static LcUser GetLocalUser(string card)
        {
            // Searches the cached users table by card. Trim removes outer spaces, and doubling
            // each single quote keeps a card value containing ' inside the filter's string
            // literal.
            var rows = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.lcUsers.Select("card ='" + card.Trim().Replace("'", "''") + "'");
            if (rows.Count() > 0)
            {
                DataRow row = rows[0];
                var user = new LcUser();
                // The returned Card is the argument as passed, untrimmed, not the value stored in
                // the row.
                user.Card = card;
                user.Id = int.Parse(row["id"].ToString());
                user.Lastname = row["lastname"].ToString();
                user.Firstname = row["firstname"].ToString();
                // The column's text is compared with bool.TrueString, so a stored boolean true
                // yields SelfPay true.
                user.SelfPay = row["selfpay"].ToString() == bool.TrueString;
                user.VisitorId = int.Parse( row["visitorid"].ToString());
                return user;
            }
            else
            {

                // preverimo na paralelni tabeli kartic
                var rows2 = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.lcUserCards.Select("card ='" + card.Trim().Replace("'", "''") + "'");
                // When no user row has the card, the parallel card table maps the card to a user
                // id, which is then looked up in the users table; only the first matching row
                // counts at each step.
                if (rows2.Count() > 0)
                {
                    DataRow row2 = rows2[0];

                    // int.Parse throws if userid is empty or not numeric, and nothing in this
                    // method catches it.
                    int userid = int.Parse(row2["userid"].ToString());

                    // The id is compared as a quoted string in the filter expression, as in
                    // GetLocalUserById.
                    var rows3 = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.lcUsers.Select("id ='" + userid.ToString() + "'");

                if (rows3.Count() > 0)
                    {
                        DataRow row3 = rows3[0];
                        var user = new LcUser();
                        user.Card = card;
                        user.Id = int.Parse(row3["id"].ToString());
                        user.Lastname = row3["lastname"].ToString();
                        user.Firstname = row3["firstname"].ToString();
                        user.SelfPay = row3["selfpay"].ToString() == bool.TrueString;
                        user.VisitorId = int.Parse(row3["visitorid"].ToString());


                    return user;
                    }
                    else return null;

                }
              
                return null;
            }
        }

        /// <summary>
        /// Looks up one cached user by id. Unlike GetLocalUser, Card is taken from the row; null is
        /// returned when no row matches.
        /// </summary>
        public static LcUser GetLocalUserById( int Id )
        {
            var rows = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.lcUsers.Select("id ='" + Id.ToString() + "'");
            if (rows.Count() > 0)
            {
                DataRow row = rows[0];
                var user = new LcUser();
                // visitorid must parse as an int, or int.Parse throws out of the method.
                user.Card = row["card"].ToString();
                user.Id = Id;
                user.Lastname = row["lastname"].ToString();
                user.Firstname = row["firstname"].ToString();
                user.SelfPay = row["selfpay"].ToString() == bool.TrueString;
                user.VisitorId = int.Parse( row["visitorid"].ToString());
                return user;
            }
            else return null;
        }


        /// <summary>
        /// Turns the rows the cache reports as uncommitted back into LunchMenuServedData. A caller
        /// can pass each one to SaveServedLunch again without creating a new cache row.
        /// </summary>
        public static List<LunchMenuServedData> GetUncommitedLunches()
        {
            List<LunchMenuServedData> list = new List<LunchMenuServedData>();
            // The returned table's Select with no filter yields all its rows.
            var rows = Fentevo.Lunch.Client.DomainCache.DomainCacheManager.GetUncommitedLunches().Select();
            foreach (DataRow r in rows)
            {
                var s = new LunchMenuServedData();

                s.MenuId = int.Parse(r["menuid"].ToString());
                s.UserId = int.Parse(r["userid"].ToString());
                s.VisitorId = int.Parse(r["visitorid"].ToString());
                s.TimeServed = DateTime.Parse(r["eventtime"].ToString());
                s.IntervalId = int.Parse(r["intervalid"].ToString());
                s.PlaceId = int.Parse(r["placeid"].ToString());




                s.Card = r["card"].ToString();
                // Setting CacheId from the row id makes SaveServedLunch take the update path
                // instead of inserting a duplicate cache row.
                s.CacheId = int.Parse(r["id"].ToString());
                list.Add(s);
            }
            return list;
        }




        /// <summary>
        /// Both ref lists are replaced only after a connection is confirmed. When disconnected the
        /// caller's lists stay as they were; when the call throws they end up as the new empty
        /// lists.
        /// </summary>
        public static void GetGuests(ref List<Visitor> visitor, ref List<LunchUserSelectedMeal> visitorMeals)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    // Lists are reset before the request, so a failure after this point leaves
                    // empty lists rather than the caller's old data.
                    visitor = new List<Visitor>();
                    visitorMeals = new List<LunchUserSelectedMeal>();

                    DateTime dateFrom = DateTime.Today;

                    LunchGuestsRequest guestRequest = new LunchGuestsRequest();
                    guestRequest.PlaceId = Configuration.PlaceId;
                    guestRequest.GuestDate = dateFrom;


                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var contract = codeksClient.ExecuteXML<LunchGuestsResponse>("/apps/lunch/getguestsforlocation", guestRequest, ref serviceStatus);

                    // Guests and meals are taken from one response for today's date and the
                    // configured place.
                    visitor = contract.guests;
                    visitorMeals = contract.meals;

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get lunch guests !", e);
                }



            }
        }

        /// <summary>
        /// Returns the lunch dates shown from startDate for a place. It also sets dateShowingStop
        /// to the day after the last fetched date, and sets Configuration.blockDays and
        /// Configuration.Holidays. It returns null when disconnected or on an exception, and an
        /// empty list when the server status is not OK.
        /// </summary>
        public static List<DateTime> GetShownDates(DateTime startDate, int placeId, ref DateTime dateShowingStop)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    List<DateTime> dateList = new List<DateTime>();
                    LunchDaysRequest request = new LunchDaysRequest();
                    request.startDate = startDate;
                    request.PlaceId = placeId;
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchDaysResponse>("/apps/lunch/getlunchdates", request, ref serviceStatus);

                    // A non-OK status returns the empty list before blockDays, Holidays or
                    // dateShowingStop are touched.
                    if (response.Status != ServiceOperationStatus.OK)
                    {
                        log.LogMessage(Message.M1001_EventError, "Failed to get lunch dates ! Codeks service response status: " + response.Status.ToString() +
                            " " + response.Message, "", "GetShownDates");
                        return dateList;
                    }


                    foreach (string s in response.StringDates)
                    {
                        dateList.Add(DateTime.Parse(s));
                    }

                    // Remembers how many dates the server gave, so any dates added later for the
                    // blocked-day calculation can be cut off before returning.
                    int fetched = dateList.Count;
                    if (dateList.Count > 0)
                    {
                        // One day past the last listed date; a last date of Friday gives Saturday.
                        dateShowingStop = dateList[dateList.Count - 1].AddDays(1);


                        // Keeps loading until the list is longer than the number of blocked days,
                        // so the index used for blockDays below always exists. With 2 blocked days
                        // and only [Mon] fetched, it loads until there are at least 3 entries.
                        while ((Configuration.numberOfBlockedkDays >= dateList.Count))
                        {
                            int count = dateList.Count;
                            // Loads from the last known date; LoadAdditionalDates skips dates
                            // already in the list, so a repeated answer adds nothing and the check
                            // below runs.
                            LoadAdditionalDates(dateList[dateList.Count - 1], placeId, ref dateList);
                            // With no further lunch days the blocked days run past the last one,
                            // so the day after it stands in for them.
                            if (dateList.Count == count)
                                dateList.Add(dateList[count - 1].AddDays(1));
                        }

                        // With ShowCurrentDay the block date is the entry at index
                        // numberOfBlockedkDays, otherwise the one before it. For [Mon, Tue, Wed]
                        // and 2 blocked days that is Wed or Tue; with 0 blocked days and no
                        // ShowCurrentDay it is startDate.
                        if (Configuration.ShowCurrentDay)
                            Configuration.blockDays = dateList[Configuration.numberOfBlockedkDays];     // pri false - [start] je veljaven, zglej tudi v LunchForm (loadLunchDates())
                        else if (Configuration.numberOfBlockedkDays == 0)
                            Configuration.blockDays = startDate;
                        else
                            Configuration.blockDays = dateList[Configuration.numberOfBlockedkDays - 1];

                        // Holidays are replaced, not merged, each time dates load successfully.
                        Configuration.Holidays = new List<DateTime>();
                        foreach (string s in response.HolidayDates)
                        {

                            Configuration.Holidays.Add(DateTime.Parse(s));

                        }


                    }
                    else
                    {

                        // With no lunch days, blockDays moves forward from its current value by
                        // the configured count, so repeated calls keep pushing it further.
                        Configuration.blockDays = Configuration.blockDays.AddDays(Configuration.numberOfBlockedkDays);   // sem prišel če je celoten prikaz prazen naprimer če je na lokaciji uri se nič ne ponuja
                    }


                    // Dates added only to find the block day are removed, so callers see exactly
                    // what the server returned for startDate.
                    if (dateList.Count > fetched)
                    {
                        dateList = dateList.GetRange(0, fetched);
                    }


                    return dateList;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get lunch dates !", e);
                }
            }
            // Null here, but an empty list on a bad service status, so callers must handle both.
            return null;
        }

        /// <summary>
        /// Runs inside GetShownDates' try block and has no catch of its own; a failing call or an
        /// unparsable date ends the whole GetShownDates call in its catch.
        /// </summary>
        private static void LoadAdditionalDates(DateTime startDate, int placeId, ref List<DateTime> result)
        {
            LunchDaysRequest daysRequest = new LunchDaysRequest();
            daysRequest.startDate = startDate;
            daysRequest.PlaceId = placeId;

            var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
            var resp = codeksClient.ExecuteXML<LunchDaysResponse>("/apps/lunch/getlunchdates", daysRequest, ref serviceStatus);
            foreach (string s in resp.StringDates)
            {
                DateTime parsed = DateTime.Parse(s);
                // The request starts at the last known date, which the server may return again;
                // the Contains check keeps the list free of duplicates.
                if (!result.Contains(parsed))
                {
                    result.Add(parsed);
                }
            }
        }


        /// <summary>
        /// A plain date fetch: same endpoint as GetShownDates, but it does not extend the list,
        /// check the response status, or touch blockDays or Holidays.
        /// </summary>
        public static List<DateTime> GetAdvancedShownDates(DateTime startDate, int placeId, ref DateTime dateShowingStop)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {

                    List<DateTime> dateList = new List<DateTime>();
                    LunchDaysRequest request = new LunchDaysRequest();
                    request.startDate = startDate;
                    request.PlaceId = placeId;
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchDaysResponse>("/apps/lunch/getlunchdates", request, ref serviceStatus);
                    foreach (string s in response.StringDates)
                    {
                        dateList.Add(DateTime.Parse(s));
                    }


                    // dateShowingStop only changes when at least one date comes back; otherwise
                    // the caller's value stays.
                    if (dateList.Count > 0)
                    {
                        dateShowingStop = dateList[dateList.Count - 1].AddDays(1);

                    }
                    return dateList;
                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get advanced lunch dates !", e);
                }
            }
            // Null on a lost connection or an exception, while an empty list means the server
            // listed no dates.
            return null;
        }


        /// <summary>
        /// Fills mealStatuses for today only; the caller's list is replaced only on an OK status
        /// and is otherwise left unchanged.
        /// </summary>
        public static void GetLunchMealOverview(int intervalId, int placeId, ref List<LunchMealStatus> mealStatuses)
        {
            if (!codeksClient.IsConnected())
                ReConnectCodeks();
            if (codeksClient.IsConnected())
            {
                try
                {
                    LunchMealsStatusRequest request = new LunchMealsStatusRequest();
                    request.IntervalId = intervalId;
                    request.Date = DateTime.Today;  // danes
                    request.PlaceId = placeId;
                    var serviceStatus = new Fentevo.Rest.Shared.RestResponseStatus();
                    var response = codeksClient.ExecuteXML<LunchMealsStatusResponse>("/apps/lunch/getlunchmealoverview", request, ref serviceStatus);
                    // Any status other than OK is ignored silently, unlike the exception path,
                    // which is logged.
                    if (response.Status == Fentevo.Rest.Shared.Responses.ServiceOperationStatus.OK)
                    {
                        mealStatuses = response.MealStatuses;
                    }

                }
                catch (Exception e)
                {
                    log.LogMessage(Message.M1001_EventError, "Failed to get meal statuses !", e);
                }
            }
        }

        #endregion

        // encryption settings for password saving in Settings.cfg file for failover user
        
        public static string EncryptAndSetPassword(string password)
        {

            // Characters outside ASCII become '?' in GetBytes. The Base64 encode and decode give
            // back the same ASCII bytes, so AES receives the password's ASCII bytes.
            string convertedPlainAsciiBytesToEncoded = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(password));
            byte[] convertedEncodedAsciiToBase64Bytes = Convert.FromBase64String(convertedPlainAsciiBytesToEncoded);

            // AesManaged defaults to CBC mode with PKCS7 padding. The 32-byte key selects AES-256,
            // and the 16-byte IV matches the AES block size.
            var alg = new System.Security.Cryptography.AesManaged();

            // Encryption and decryption both read the shared static key and IV, so changing either
            // makes strings encrypted earlier impossible to decrypt.
            alg.Key = AesKey;
            alg.IV = AesIV;

            byte[] encrypted = EncryptBytes(alg, convertedEncodedAsciiToBase64Bytes);

            // The ciphertext is Base64-encoded so it can be stored as text; DecryptPassword
            // reverses this step first.
            string encoded = Convert.ToBase64String(encrypted);

            return encoded;
        }

        /// <summary>
        /// Reverses EncryptAndSetPassword: Base64 decode, AES decrypt with the same key and IV,
        /// then ASCII decode. Input that is not valid Base64 makes Convert.FromBase64String throw a
        /// FormatException.
        /// </summary>
        public static string DecryptPassword(string password)
        {
            byte[] convertedPlainAsciiBytesToDecoded = Convert.FromBase64String(password);


            var alg = new System.Security.Cryptography.AesManaged();
            alg.Key = AesKey;
            alg.IV = AesIV;


            // A wrong key, wrong IV or damaged ciphertext usually shows up as a
            // CryptographicException from the padding check in FlushFinalBlock.
            byte[] decrypted = DecryptBytes(alg, convertedPlainAsciiBytesToDecoded);


            // This Base64 round trip returns the same bytes, so the ASCII decode below reads the
            // decrypted plaintext directly.
            string convertedDecryptedBytesToBase64String = Convert.ToBase64String(decrypted);
            byte[] convertedDecryptedBase64StringToBase64Bytes = Convert.FromBase64String(convertedDecryptedBytesToBase64String);

            string decodedPasswordString = System.Text.Encoding.ASCII.GetString(convertedDecryptedBase64StringToBase64Bytes);

            return decodedPasswordString;


        }



        /// <summary>
        /// Null or empty input is returned unchanged before the algorithm is checked, so a null alg
        /// only throws when there are bytes to decrypt.
        /// </summary>
        public static byte[] DecryptBytes(SymmetricAlgorithm alg, byte[] message)
        {
            if (message == null || message.Length == 0)
            {
                return message;
            }
            // Create the streams used for decryption.
            if (alg == null)
            {
                throw new ArgumentNullException("alg");
            }
            using (var ms = new System.IO.MemoryStream())
            {
                using (ICryptoTransform dec = alg.CreateDecryptor())
                {
                    using (CryptoStream cs = new CryptoStream(ms, dec, CryptoStreamMode.Write))
                    {
                        cs.Write(message, 0, message.Length);
                        // FlushFinalBlock processes the last block and strips the padding; without
                        // it the final block's bytes would be missing from the MemoryStream.
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
        }
        /// <summary>
        /// Mirrors DecryptBytes with an encryptor. Null or empty messages come back unchanged and
        /// unencrypted, so an empty password stays empty.
        /// </summary>
        public static byte[] EncryptBytes(SymmetricAlgorithm alg, byte[] message)
        {
            if (message == null || message.Length == 0)
            {
                return message;
            }
            // Create the streams used for encryption.
            if (alg == null)
            {
                throw new ArgumentNullException("alg");
            }
            using (var ms = new System.IO.MemoryStream())
            {
                using (ICryptoTransform enc = alg.CreateEncryptor())
                {
                    using (CryptoStream cs = new CryptoStream(ms, enc, CryptoStreamMode.Write))
                    {
                        cs.Write(message, 0, message.Length);
                        // FlushFinalBlock adds the padding and writes the last block before
                        // ToArray copies the ciphertext out; the output length is the input
                        // rounded up to the next 16-byte multiple.
                        cs.FlushFinalBlock();
                        return ms.ToArray();
                    }
                }
            }
        }





        /// <summary>
        /// Shared by EncryptAndSetPassword and DecryptPassword; the 32-byte length selects AES-256,
        /// and the 16-byte IV length matches the AES block size.
        /// </summary>
        internal static byte[] AesKey = new byte[32];
        internal static byte[] AesIV = new byte[16];
    }
    }
