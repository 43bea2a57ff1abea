/*
 * Carries the result of the /Regions/GetAllCountries call, which FentevoRestClientWin.GetCountries
 * requests through ExecuteJSON: status and message fields plus the Countries list.
 */
using System.Collections.Generic;
using Fentevo.Domain;

namespace Fentevo.Rest.Client.Win
{
    public class CountriesResponse
    {
        public List<string> ClientMessage
        {
            get;
            set;
        }

        public int Status
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public bool Translated
        {
            get;
            set;
        }

        public bool WithoutTrailingSpace
        {
            get;
            set;
        }

        public int CountryId
        {
            get;
            set;
        }

        /// <summary>
        /// GetCountries hands only this list to its caller and drops every other property here.
        /// </summary>
        public List<Domain.Country> Countries
        {
            get;
            set;
        }
    }
}
