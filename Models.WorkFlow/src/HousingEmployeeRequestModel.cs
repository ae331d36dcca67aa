/*
 * Holds a housing request's date, building, room number and room type, keyed to an optional master
 * request code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class HousingEmployeeRequestModel
    {
        public int? MasterRequestCode { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime HousingDate { get; set; }

        /// <summary>
        /// Computed on each read from HousingDate with the same pattern as the DisplayFormat; it
        /// uses the current culture, whose calendar decides the year shown.
        /// </summary>
        public string HousingDateStr => this.HousingDate.ToString("yyyy-MM-dd");
        
        public string BuildingCode { get; set; }

        public string RoomNumber { get; set; }

        public string RoomTypeCode { get; set; }
        
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
