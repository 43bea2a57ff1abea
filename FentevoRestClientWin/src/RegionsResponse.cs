/*
 * Carries the result of the /Regions/GetAllRegions call, which FentevoRestClientWin.GetRegions
 * requests through ExecuteJSON: status and message fields, a Regions list and a RegionHolidays
 * list.
 */
using System.Collections.Generic;
using Fentevo.Domain;

namespace Fentevo.Rest.Client.Win
{
    public class RegionsResponse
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

        public int RegionId
        {
            get;
            set;
        }

        public List<Domain.Region> Regions
        {
            get;
            set;
        }

        /// <summary>
        /// GetRegions does not pass these holidays on, so only code that uses a RegionsResponse
        /// directly can see them.
        /// </summary>
        public List<Domain.RegionHoliday> RegionHolidays
        {
            get;
            set;
        }
    }
}
