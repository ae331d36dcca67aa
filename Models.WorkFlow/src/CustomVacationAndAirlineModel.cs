/*
 * Holds combined vacation requests with one nullable airline code shared by the whole list.
 */
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomVacationAndAirlineModel
    {
        public List<ApiCombinedVacationsRequestModel> CombinedVacationRequests { get; set; }
        public int? AirlineCode { get; set; }
    }
}
