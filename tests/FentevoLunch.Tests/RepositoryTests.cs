using System;
using System.Collections.Generic;
using System.Linq;
using Fentevo.Domain.Lunch;
using Fentevo.Lunch.Client.DomainCache;
using Fentevo.Lunch.Client.Win.AppLogic;
using Xunit;

namespace FentevoLunch.Tests
{
    /// <summary>The terminal's calls to its server, through Repository as MainForm makes them.</summary>
    public class RepositoryTests
    {
        [Fact]
        public void Login_accepts_the_configured_user_lists_the_places_and_refuses_a_wrong_password()
        {
            using (new Terminal())
            {
                Assert.True(Repository.ConnectCodeks());
                var place = Repository.GetLunchLocations().Single(p => p.Id == 1);
                Assert.True(place.isLunchLocation);

                Configuration.codeksPass = "wrong";
                Assert.False(Repository.ConnectCodeks());
                Assert.False(Repository.codeksClient.IsConnected());
            }
        }

        [Fact]
        public void Shown_dates_come_with_the_holidays_and_the_place_settings()
        {
            using (new Terminal())
            {
                Repository.ConnectCodeks();
                Repository.GetLocationSettings();
                Assert.True(Configuration.RequireArrivalSchedule);
                Assert.True(Configuration.ShowCurrentDay);

                DateTime stop = DateTime.MinValue;
                var dates = Repository.GetShownDates(DateTime.Today, 1, ref stop);

                Assert.Equal(Enumerable.Range(0, 7).Select(d => DateTime.Today.AddDays(d)), dates);
                Assert.Equal(DateTime.Today.AddDays(7), stop);
                Assert.Contains(DateTime.Today.AddDays(3), Configuration.Holidays);
                Assert.Equal(DateTime.Today, Configuration.blockDays);
            }
        }

        [Fact]
        public void An_ordered_menu_is_listed_among_the_diners_orders()
        {
            using (new Terminal())
            {
                Repository.ConnectCodeks();
                DateTime tomorrow = DateTime.Today.AddDays(1);

                var answer = Repository.SaveOrderedMenu(2, tomorrow, 201, 0);

                Assert.Equal(0, answer.Status);
                var ordered = Repository.GetOrderedMenuIds(2, DateTime.Today, DateTime.Today.AddDays(7), 0).OrderedMenuIds;
                Assert.Contains(ordered, o => o.MenuId == 201 && o.Date == tomorrow && o.IntervalId == 1);
            }
        }

        [Fact]
        public void A_card_is_recognised_and_its_served_lunch_kept_while_the_server_is_down_then_synced()
        {
            using (var terminal = new Terminal())
            {
                Repository.ConnectCodeks();
                Repository.GetCodeksUsers();
                Assert.Equal(2, Repository.GetLocalUser("2001").Id);
                Assert.Null(Repository.GetLocalUser("9999"));

                terminal.StopServer();
                var served = new LunchMenuServedData() { UserId = 1, MenuId = 100, IntervalId = 1, PlaceId = 1, TimeServed = DateTime.Now, Card = "1001" };
                Repository.SaveServedLunch(served);
                Assert.True(DomainCacheManager.HasUncommitedLunches());

                // A restart of the terminal keeps both the diners and the unsent lunch.
                DomainCacheManager.Init(terminal.DataDir);
                Assert.Equal("Novak", Repository.GetLocalUser("1001").Lastname);
                Assert.True(DomainCacheManager.HasUncommitedLunches());

                // The minute timer's sync, once the server answers again.
                terminal.StartServer();
                Repository.ConnectCodeks();
                foreach (var lunch in Repository.GetUncommitedLunches())
                    Repository.SaveServedLunchToCodeks(lunch);

                Assert.False(DomainCacheManager.HasUncommitedLunches());
                var today = Repository.GetOrderedMenuIds(1, DateTime.Today, DateTime.Today, 0).OrderedMenuIds;
                Assert.Equal(2, today.Single(o => o.MenuId == 100).LunchStatus);
            }
        }

        [Fact]
        public void A_stored_password_decrypts_to_what_was_typed()
        {
            string stored = Repository.EncryptAndSetPassword("s3cret!");

            Assert.NotEqual("s3cret!", stored);
            Assert.Equal("s3cret!", Repository.DecryptPassword(stored));
        }
    }
}
