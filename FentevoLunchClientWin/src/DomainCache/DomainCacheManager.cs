using Fentevo.Domain;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Fentevo.Lunch.Client.DomainCache
{
    /// <summary>
    /// A diner as the local cache knows him; Card is the card he was recognised by.
    /// </summary>
    public class LcUser
    {
        public string Card;
        public int Id;
        public string Lastname;
        public string Firstname;
        public bool SelfPay;
        public int VisitorId;
    }

    /// <summary>
    /// The terminal's local store of diners and served lunches, kept as a DataSet in an XML file in
    /// the data folder, so that cards are recognised and served lunches kept while the server can't
    /// be reached, and both survive a restart. A served lunch stays uncommitted until the server's
    /// answer names its id.
    /// </summary>
    public static class DomainCacheManager
    {
        private static readonly object sync = new object();
        private static DataSet cache;
        private static string cacheFile;
        private static DataTable lcServedLunches;

        /// <summary>Diners: id, card (the first card), lastname, firstname, selfpay, visitorid.</summary>
        public static DataTable lcUsers;
        /// <summary>A diner's further cards: userid, card.</summary>
        public static DataTable lcUserCards;

        public static void Init(string dataDir)
        {
            lock (sync)
            {
                cacheFile = Path.Combine(dataDir, "LunchCache.xml");
                cache = new DataSet("LunchCache");

                lcUsers = cache.Tables.Add("lcUsers");
                lcUsers.Columns.Add("id", typeof(int));
                lcUsers.Columns.Add("card", typeof(string));
                lcUsers.Columns.Add("lastname", typeof(string));
                lcUsers.Columns.Add("firstname", typeof(string));
                lcUsers.Columns.Add("selfpay", typeof(bool));
                lcUsers.Columns.Add("visitorid", typeof(int));

                lcUserCards = cache.Tables.Add("lcUserCards");
                lcUserCards.Columns.Add("userid", typeof(int));
                lcUserCards.Columns.Add("card", typeof(string));

                lcServedLunches = cache.Tables.Add("lcServedLunches");
                lcServedLunches.Columns.Add("id", typeof(long));
                lcServedLunches.Columns.Add("userid", typeof(int));
                lcServedLunches.Columns.Add("visitorid", typeof(int));
                lcServedLunches.Columns.Add("menuid", typeof(int));
                lcServedLunches.Columns.Add("eventtime", typeof(DateTime));
                lcServedLunches.Columns.Add("intervalid", typeof(int));
                lcServedLunches.Columns.Add("placeid", typeof(int));
                lcServedLunches.Columns.Add("card", typeof(string));
                lcServedLunches.Columns.Add("saved", typeof(bool));

                if (File.Exists(cacheFile))
                {
                    cache.ReadXml(cacheFile, XmlReadMode.IgnoreSchema);
                }
            }
        }

        /// <summary>Replaces every cached diner with the server's list.</summary>
        public static void FillCacheData(List<User> users)
        {
            lock (sync)
            {
                lcUsers.Clear();
                lcUserCards.Clear();
                AddUsers(users);
            }
        }

        /// <summary>Replaces the cached diners that the server reports changed, and adds new ones.</summary>
        public static void UpdateCacheData(List<User> users)
        {
            lock (sync)
            {
                foreach (var user in users)
                {
                    foreach (DataRow row in lcUsers.Select("id = " + user.Id))
                        lcUsers.Rows.Remove(row);
                    foreach (DataRow row in lcUserCards.Select("userid = " + user.Id))
                        lcUserCards.Rows.Remove(row);
                }
                AddUsers(users);
            }
        }

        private static void AddUsers(List<User> users)
        {
            foreach (var user in users)
            {
                string card = user.Cards.Count > 0 ? user.Cards[0] : "";
                lcUsers.Rows.Add(user.Id, card, user.LastName, user.FirstName, user.SelfPay, user.VisitorId);
                for (int i = 1; i < user.Cards.Count; i++)
                    lcUserCards.Rows.Add(user.Id, user.Cards[i]);
            }
            Save();
        }

        /// <summary>Keeps a served lunch as uncommitted and returns its new id.</summary>
        public static long SaveServedLunchToCache(int userId, string card, int menuId, int placeId, int intervalId, DateTime timeServed, int visitorId)
        {
            lock (sync)
            {
                object max = lcServedLunches.Compute("MAX(id)", "");
                long id = max == DBNull.Value ? 1 : (long)max + 1;
                lcServedLunches.Rows.Add(id, userId, visitorId, menuId, timeServed, intervalId, placeId, card ?? "", false);
                Save();
                return id;
            }
        }

        public static void UpdateServedLunchInCache(long cacheId, int userId, string card, int menuId, int placeId, int intervalId, DateTime timeServed, int visitorId)
        {
            lock (sync)
            {
                foreach (DataRow row in lcServedLunches.Select("id = " + cacheId))
                {
                    row["userid"] = userId;
                    row["card"] = card ?? "";
                    row["menuid"] = menuId;
                    row["placeid"] = placeId;
                    row["intervalid"] = intervalId;
                    row["eventtime"] = timeServed;
                    row["visitorid"] = visitorId;
                }
                Save();
            }
        }

        public static void MarkCachedLunchSaved(int id)
        {
            lock (sync)
            {
                foreach (DataRow row in lcServedLunches.Select("id = " + id))
                    row["saved"] = true;
                Save();
            }
        }

        /// <summary>A copy of the served lunches that the server has not confirmed yet.</summary>
        public static DataTable GetUncommitedLunches()
        {
            lock (sync)
            {
                DataTable result = lcServedLunches.Clone();
                foreach (DataRow row in lcServedLunches.Select("saved = false", "id"))
                    result.ImportRow(row);
                return result;
            }
        }

        public static bool HasUncommitedLunches()
        {
            lock (sync)
            {
                return lcServedLunches.Select("saved = false").Length > 0;
            }
        }

        private static void Save()
        {
            cache.WriteXml(cacheFile);
        }
    }
}
