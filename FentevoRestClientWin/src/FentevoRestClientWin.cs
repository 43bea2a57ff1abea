/*
 * Wraps remote user, access-group, monitor, country and region calls in typed methods on top of
 * the shared REST client base class. Each method logs its entry, posts a request to a fixed path
 * and returns the typed response or a list taken from it. User, access and monitor calls go
 * through ExecuteXML and then log the response status and message; the country and region lookups
 * go through ExecuteJSON and log nothing after the call. Failures thrown as ApplicationException
 * are logged and end in a null return, so callers must check for null; SendTables catches any
 * Exception. The only shared state is the logger created in the constructor.
 */
using System;
using System.Collections.Generic;
using Fentevo.FentevoLib.Logger;
using Fentevo.Rest.Client.Shared;
using Fentevo.Rest.Services.Access;
using Fentevo.Rest.Services.Monitor;
using Fentevo.Rest.Services.Users;
using Fentevo.Rest.Shared;
using Fentevo.Rest.Shared.Requests;



namespace Fentevo.Rest.Client.Win
{
    public class FentevoRestClientWin : FentevoRestClientShared
    {
        /// <summary>
        /// Created once per instance in the constructor and used by every method.
        /// </summary>
        private readonly IMessageLog logger = null;
        /// <summary>
        /// timeout and repeat default to 0 and 1 and are passed unchanged to the base class
        /// together with the connection details.
        /// </summary>
        public FentevoRestClientWin (string server, int port, string username, string password, int timeout = 0, int repeat = 1)
            :base(server, port, username, password, timeout, repeat)
        {
            logger = MessageLogFactory.GetMessageLogger(typeof(FentevoRestClientWin), "");
        }

        /// <summary>
        /// Convenience overload that forwards to the six-flag version with only getUserCards set to
        /// true. Every user is requested with cards but without access groups, rights, finger
        /// templates or drive routes.
        /// </summary>
        public UsersServiceResponse GetUsers ()
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "GetUsers");
            return GetUsers(false, true, false, false, false, false);
        }

        public UsersServiceResponse GetUsers (bool onlyTAUsers
                                            , bool getUserCards
                                            , bool getAccessGroups
                                            , bool getUserRights
                                            , bool getFingerTemplates
                                            , bool getDriveRoutes)
        {
            // Stays null when the post throws ApplicationException, so the caller gets null
            // instead of an exception; other exception types propagate.
            UsersServiceResponse result = null;

            try
            {
                var requestData = new UsersServiceRequest()
                {
                    onlyTAUsers = onlyTAUsers,
                    getUserCards = getUserCards,
                    getAccessGroups = getAccessGroups,
                    getUserRights = getUserRights,
                    getFingerTemplates = getFingerTemplates,
                    getDriveRoutes = getDriveRoutes
                };
                var status = new RestResponseStatus();
                result = ExecuteXML<UsersServiceResponse>("/access/users/get", requestData, ref status);

                // If ExecuteXML returned null, the null-conditional operators make both values
                // empty, so the log line reads "Status= Message=" instead of throwing.
                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "GetUsers");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/users/get\"", "GetUsers", ex);
            }
            return result;
        }

        /// <summary>
        /// Asks for one user by wrapping userId in a Domain.User. Unlike the parameterless
        /// GetUsers, it requests access groups and rights and leaves out cards, finger templates
        /// and drive routes. It posts to the same users/get path.
        /// </summary>
        public UsersServiceResponse GetUser (int userId)
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "GetUsers");

            UsersServiceResponse result = null;

            try
            {
                var status = new RestResponseStatus();
                var requestData = new UsersServiceRequest()
                {
                    User = new Domain.User(userId),
                    onlyTAUsers = false,
                    getUserCards = false,
                    getAccessGroups = true,
                    getUserRights = true,
                    getFingerTemplates = false,
                    getDriveRoutes = false
                };
                result = ExecuteXML<UsersServiceResponse>("/access/users/get", requestData, ref status);

                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "GetUsers");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/users/get\"", "GetUsers", ex);
            }
            return result;
        }

        /// <summary>
        /// The caller builds the whole request, and it is posted to users/add without changes.
        /// </summary>
        public UsersServiceResponse AddUser(UsersServiceRequest request)
        {
            logger.LogMessage(Message.I1006_REST_CLIENT, "IN", "", "AddUser");

            UsersServiceResponse result = null;

            try
            {
                var status = new RestResponseStatus();
                result = ExecuteXML<UsersServiceResponse>("/access/users/add", request, ref status);
            
                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "AddUser");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/users/add\"", "AddUser", ex);
            }
            return result;
        }

        public UsersServiceResponse UpdateUser (Domain.User user, int revisionId, List<int> groupIds) 
        {
            // user and groupIds are dereferenced here, outside the try block, so a null in either
            // one throws to the caller instead of producing a null result.
            logger.LogMessage(Message.I1006_REST_CLIENT, $"IN User {user.LastAndFirstName}, revisonId {revisionId}, groups {String.Join(", ",groupIds)}", "", "UpdateUser", null, 6);

            UsersServiceResponse result = null;

            try
            {
                // NewRights is filled from user.Rights, so the caller must set the intended rights
                // on the user object before calling.
                var requestData = new UsersServiceRequest()
                {
                    User = user,
                    AccessRevisionId = revisionId,
                    GroupIds = groupIds,
                    NewRights = user.Rights
                };
                var status = new RestResponseStatus();
                result = ExecuteXML<UsersServiceResponse>("/access/users/update", requestData, ref status);

                logger.LogMessage(Message.I1006_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "UpdateUser", null, 6);
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/users/update\"", "UpdateUser", ex);
            }
            return result;
        }

        public UsersServiceResponse DeleteUser (int userId, bool anonimize)
        {
            logger.LogMessage(Message.I1006_REST_CLIENT, "IN", "", "DeleteUser");

            // The path is held in a local variable so that the post and the exception log use the
            // same string.
            string url = "/access/users/delete";
            UsersServiceResponse result = null;

            try
            {
                // Only the id and the flag are set; the anonimize parameter goes into the
                // request's Anonymize field.
                var requestData = new UsersServiceRequest()
                {
                    UserId = userId,
                    Anonymize = anonimize,
                };
                var status = new RestResponseStatus();
                result = ExecuteXML<UsersServiceResponse>(url, requestData, ref status);

                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "DeleteUser");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"" + url + "\"", "DeleteUser", ex);
            }
            return result;
        }
        public List<Domain.AccessesCollection> GetAccessGroups ()
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "GetAccessGroups");

            List<Domain.AccessesCollection> result = null;

            try
            {
                var serviceStatus = new RestResponseStatus();
                // No request object is built; an empty string is passed as the request data.
                var accessResponse = ExecuteXML<AccessServiceResponse>("/access/access/readgroups", "", ref serviceStatus);
                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + accessResponse?.Status.ToString() + " Message=" + accessResponse?.Message, "GetAccessGroups");

                // Only the AccessGroups list is returned, and the status and message are dropped
                // after logging. The result is null if the response itself was null.
                result = accessResponse?.AccessGroups;
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/access/readgroups\"", "GetAccessGroups", ex);
            }
            return result;
        }

        public MonitorServiceResponse SendTables ()
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "SendTables");

            MonitorServiceResponse result = null;

            try
            {
                var status = new RestResponseStatus();
                // The request is a new MonitorServiceRequest with default values only.
                result = ExecuteXML<MonitorServiceResponse>("/access/monitor/sendtables", new MonitorServiceRequest(), ref status);

                logger.LogMessage(Message.I1004_REST_CLIENT, "Got response", "Status=" + result?.Status.ToString() + " Message=" + result?.Message, "SendTables");
            }
            catch (Exception ex)
            {
                // Because this handler catches Exception rather than only ApplicationException,
                // any failure in the post is logged and the method returns null.
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing xml post", "url=\"/access/monitor/sendtables\"", "SendTables", ex);
            }
            return result;
        }


        public List<Domain.Country> GetCountries ()
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "GetCountries");

            CountriesResponse countriesResponse = null;

            try
            {
                //It is read-only request. We don't need to use security tokens
                countriesResponse = ExecuteJSON<CountriesResponse>("/Regions/GetAllCountries", "");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing json post", "url=\"/Regions/GetAllCountries\"", "GetAllCountries", ex);
            }
            // Only the Countries list reaches the caller. It is null when the call threw or
            // returned no response, and the response status is never logged.
            return countriesResponse?.Countries;
        }

        public List<Domain.Region> GetRegions ()
        {
            logger.LogMessage(Message.I1005_REST_CLIENT, "IN", "", "GetRegions");

            RegionsResponse result = null;

            try
            {
                //It is read-only request. We don't need to use security tokens
                result = ExecuteJSON<RegionsResponse>("/Regions/GetAllRegions", "");
            }
            catch (ApplicationException ex)
            {
                logger.LogMessage(Message.I1002_EXCEPTION, "Exception when executing json post", "url=\"/Regions/GetAllRegions\"", "GetAllRegions", ex);
            }
            // The caller gets only Regions; RegionHolidays and the status fields are dropped. The
            // result is null when the call failed.
            return result?.Regions;
        }
    }
}
