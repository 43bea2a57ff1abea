using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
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

                // Only the Configuration value changes. The next ConnectCodeks sends it, fails,
                // and leaves the client reporting no connection.
                Configuration.codeksPass = "wrong";
                Assert.False(Repository.ConnectCodeks());
                Assert.False(Repository.codeksClient.IsConnected());
            }
        }

        [Fact]
        public async Task Shown_dates_come_with_the_holidays_and_the_place_settings()
        {
            using (var terminal = new Terminal())
            {
                Repository.ConnectCodeks();
                Repository.GetLocationSettings();
                Assert.True(Configuration.RequireArrivalSchedule);
                Assert.True(Configuration.ShowCurrentDay);

                DateTime stop = DateTime.MinValue;
                // stop is passed by ref and set by the call. With place 1 it ends one day past the
                // last shown date, which is today plus 7.
                var dates = Repository.GetShownDates(DateTime.Today, 1, ref stop);

                Assert.Equal(Enumerable.Range(0, 7).Select(d => DateTime.Today.AddDays(d)), dates);
                Assert.Equal(DateTime.Today.AddDays(7), stop);
                Assert.Contains(DateTime.Today.AddDays(3), Configuration.Holidays);
                Assert.Equal(DateTime.Today, Configuration.blockDays);

                // More blocked days than the place has lunch days (menus run to day 20) block
                // every one of them.
                terminal.Data.Settings.Single(s => s.Key == "1-NumberOfBlockedDays").Value = "30";
                // Reloads the settings so the new blocked-days value of 30 reaches Configuration
                // before the dates are computed again.
                Repository.GetLocationSettings();
                // Runs on a worker task with a 10-second race. A call that never returns fails the
                // test instead of hanging the run. WhenAny hands back whichever task finished
                // first, so Same checks that it was the call.
                var blocked = Task.Run(() => Repository.GetShownDates(DateTime.Today, 1, ref stop));
                Assert.Same(blocked, await Task.WhenAny(blocked, Task.Delay(10000)));
                Assert.Equal(dates, await blocked);
                // With 30 blocked days, blockDays moves past day 20, the last day with menus.
                Assert.True(Configuration.blockDays > DateTime.Today.AddDays(20));
            }
        }

        [Fact]
        public void The_configuration_file_is_read_without_its_optional_keys()
        {
            // Saves the instance folder and switches to a unique one under the common application
            // data folder, so the written file cannot meet another instance's file.
            string folder = Configuration.LunchInstanceFolder;
            Configuration.LunchInstanceFolder = "lunch-test-" + Guid.NewGuid().ToString("N");
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Fentevo", Configuration.LunchInstanceFolder);
            Directory.CreateDirectory(dir);
            try
            {
                // The password is stored in the form EncryptAndSetPassword produces, which
                // Configure must turn back into the typed text.
                File.WriteAllText(Path.Combine(dir, "configuration.ini"), "[Settings]\nhost = http://localhost\nport = 9090\nusername = admin\npassword = "
                    + Repository.EncryptAndSetPassword("s3cret!") + "\n[Preferances]\nPlaceID = 1\nPlaceName = Main kitchen\nLoginMode = 2\n");

                Configuration.Configure(new string[0]);

                Assert.Equal("s3cret!", Configuration.codeksPass);
                Assert.Equal(1, Configuration.PlaceId);
                // With LoginMode = 2 in the file, AutomaticLogin comes out false.
                Assert.False(Configuration.AutomaticLogin);
            }
            finally
            {
                // Restores the folder in finally, so later tests use the usual folder even when an
                // assertion here fails.
                Configuration.LunchInstanceFolder = folder;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void An_ordered_menu_is_listed_among_the_diners_orders()
        {
            using (new Terminal())
            {
                Repository.ConnectCodeks();
                DateTime tomorrow = DateTime.Today.AddDays(1);

                // Orders menu 201 for diner 2 for tomorrow. Status 0 is how success shows.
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
                // Loads the diners into the local cache. GetLocalUser then resolves card 2001 to
                // user 2 and an unknown card to null.
                Repository.GetCodeksUsers();
                Assert.Equal(2, Repository.GetLocalUser("2001").Id);
                Assert.Null(Repository.GetLocalUser("9999"));

                // With the server stopped, SaveServedLunch keeps the lunch in the cache as
                // uncommitted.
                terminal.StopServer();
                var served = new LunchMenuServedData() { UserId = 1, MenuId = 100, IntervalId = 1, PlaceId = 1, TimeServed = DateTime.Now, Card = "1001" };
                Repository.SaveServedLunch(served);
                Assert.True(DomainCacheManager.HasUncommitedLunches());

                // A restart of the terminal keeps both the diners and the unsent lunch.
                DomainCacheManager.Init(terminal.DataDir);
                // Init on the same folder reloads the cache from disk.
                Assert.Equal("Novak", Repository.GetLocalUser("1001").Lastname);
                Assert.True(DomainCacheManager.HasUncommitedLunches());

                // The minute timer's sync, once the server answers again.
                terminal.StartServer();
                // The restarted server needs a fresh login before the lunches can be sent.
                Repository.ConnectCodeks();
                foreach (var lunch in Repository.GetUncommitedLunches())
                    Repository.SaveServedLunchToCodeks(lunch);

                Assert.False(DomainCacheManager.HasUncommitedLunches());
                var today = Repository.GetOrderedMenuIds(1, DateTime.Today, DateTime.Today, 0).OrderedMenuIds;
                // Once synced, the served menu 100 shows LunchStatus 2 on the server.
                Assert.Equal(2, today.Single(o => o.MenuId == 100).LunchStatus);
            }
        }

        [Fact]
        public void A_stored_password_decrypts_to_what_was_typed()
        {
            // Needs no Terminal, since no server is involved.
            string stored = Repository.EncryptAndSetPassword("s3cret!");

            Assert.NotEqual("s3cret!", stored);
            Assert.Equal("s3cret!", Repository.DecryptPassword(stored));
        }
    }
}
