/*
 * Runs FentevoRestClientWin from the command line. After a login it takes one new user through
 * add, read, update and delete, using the Id that the add returns, and then prints the access
 * groups, a table send, the countries and the regions. The exit code is 2 for too few arguments, 1
 * for a failed login and 0 once the last call has printed. A null response from any call prints as
 * "no answer".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fentevo.Domain;
using Fentevo.Rest.Services.Users;

namespace Fentevo.Rest.Client.Win.Example
{
    /// <summary>
    /// Example of the REST client library: logs into the server given on the command line and runs
    /// each of FentevoRestClientWin's calls in turn (a user is added, changed and deleted), printing
    /// what came back.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Arguments after the fourth are ignored. The port goes through int.Parse, so a
            // non-numeric port throws instead of printing the usage line.
            if (args.Length < 4)
            {
                Console.WriteLine("Usage: RestClientExample.exe SERVER PORT USERNAME PASSWORD");
                return 2;
            }

            var client = new FentevoRestClientWin(args[0], int.Parse(args[1]), args[2], args[3], 5000, 1);
            try
            {
                // Login has two ways to fail: a false result when the server refuses the
                // credentials, and an ApplicationException. Only that exception type is caught
                // here, so any other exception ends the program.
                if (!client.Login(5000))
                {
                    Console.WriteLine("Login failed: the server refused the user name or password.");
                    return 1;
                }
            }
            catch (ApplicationException ex)
            {
                Console.WriteLine("Login failed: " + ex.Message);
                return 1;
            }

            Print("Users", client.GetUsers());

            var newUser = new User() { FirstName = "Eva", LastName = "Example" };
            newUser.Cards.Add("9001");
            var added = client.AddUser(new UsersServiceRequest() { User = newUser });
            Print("Added", added);
            // The update, read and delete below all use this Id, so the add has to return the new
            // user as the first entry of Users.
            int id = added.Users[0].Id;
            Print("Users with the added one", client.GetUsers(false, true, false, false, false, false));

            // The update sends the copy that GetUser read back from the server, with only LastName
            // changed.
            var user = client.GetUser(id).Users[0];
            user.LastName = "Changed";
            Print("Updated", client.UpdateUser(user, 1, new List<int> { 1 }));
            Print("User after the change", client.GetUser(id));
            Print("Deleted", client.DeleteUser(id, false));

            var groups = client.GetAccessGroups();
            // Each group prints as "Id Name", and the groups are joined with commas, e.g. "Access
            // groups: 1 Main, 2 Office".
            Console.WriteLine("Access groups: " + (groups == null ? "no answer" : string.Join(", ", groups.Select(g => g.Id + " " + g.Name))));
            var tables = client.SendTables();
            Console.WriteLine("Send tables: " + (tables == null ? "no answer" : "status " + tables.Status + " " + tables.Message));
            var countries = client.GetCountries();
            Console.WriteLine("Countries: " + (countries == null ? "no answer" : string.Join(", ", countries.Select(c => c.Id + " " + c.Name))));
            var regions = client.GetRegions();
            Console.WriteLine("Regions: " + (regions == null ? "no answer" : string.Join(", ", regions.Select(r => r.Id + " " + r.Name))));
            return 0;
        }

        /// <summary>
        /// Prints the status and message, then one line per user with last name before first name.
        /// For example, the added user with Id 12 prints as "  12 Example Eva cards 9001".
        /// </summary>
        private static void Print(string title, UsersServiceResponse response)
        {
            if (response == null)
            {
                Console.WriteLine(title + ": no answer");
                return;
            }
            Console.WriteLine(title + ": status " + response.Status + " " + response.Message);
            foreach (var user in response.Users)
            {
                Console.WriteLine("  " + user.Id + " " + user.LastAndFirstName + " cards " + string.Join(",", user.Cards));
            }
        }
    }
}
