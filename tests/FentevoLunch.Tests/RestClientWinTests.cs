using System.Collections.Generic;
using System.Linq;
using Fentevo.Domain;
using Fentevo.Rest.Client.Win;
using Fentevo.Rest.Services.Users;
using Xunit;

namespace FentevoLunch.Tests
{
    /// <summary>The REST client library's own calls against the server stand-in.</summary>
    public class RestClientWinTests
    {
        /// <summary>
        /// Fails the test at login, so later assertions check only the call under test.
        /// </summary>
        private static FentevoRestClientWin LoggedIn(Terminal terminal)
        {
            var client = new FentevoRestClientWin("localhost", terminal.Port, "admin", "secret");
            Assert.True(client.Login(5000));
            return client;
        }

        [Fact]
        public void A_user_is_added_changed_and_deleted()
        {
            using (var terminal = new Terminal())
            {
                var client = LoggedIn(terminal);
                var user = new User() { FirstName = "Eva", LastName = "Example" };
                user.Cards.Add("9001");

                // The added user comes back with the id the server assigned, and that id is used
                // in every later call.
                int id = client.AddUser(new UsersServiceRequest() { User = user }).Users.Single().Id;
                Assert.Contains(client.GetUsers(false, true, false, false, false, false).Users, u => u.Id == id && u.Cards.Contains("9001"));

                user = client.GetUser(id).Users.Single();
                user.LastName = "Changed";
                Assert.Equal(0, client.UpdateUser(user, 1, new List<int> { 1 }).Status);
                // LastAndFirstName puts the last name first, then a space and the first name, so
                // this gives "Changed Eva".
                Assert.Equal("Changed Eva", client.GetUser(id).Users.Single().LastAndFirstName);

                Assert.Equal(0, client.DeleteUser(id, false).Status);
                Assert.DoesNotContain(client.GetUsers().Users, u => u.Id == id);
            }
        }

        [Fact]
        public void Groups_tables_countries_and_regions_are_read()
        {
            using (var terminal = new Terminal())
            {
                var client = LoggedIn(terminal);

                // Equal compares the names in order, so the groups must come back as Staff, then
                // Kitchen.
                Assert.Equal(new[] { "Staff", "Kitchen" }, client.GetAccessGroups().Select(g => g.Name));
                Assert.Equal(0, client.SendTables().Status);
                Assert.Equal(2, client.GetCountries().Count);
                Assert.Equal(3, client.GetRegions().Count);
            }
        }

        [Fact]
        public void Calls_answer_null_and_the_session_drops_when_the_server_is_gone()
        {
            using (var terminal = new Terminal())
            {
                var client = LoggedIn(terminal);
                terminal.StopServer();

                Assert.Null(client.GetAccessGroups());
                Assert.Null(client.GetCountries());
                // The failed calls also drop the session, so IsConnected reports false without
                // another login attempt.
                Assert.False(client.IsConnected());
            }
        }
    }
}
