/*
 * Extends the master request grid row with the housing date, building code, room number and room
 * type code.
 */
using System;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class HousingEmployeeRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public DateTime HousingDate { get; set; }
        public string BuildingCode { get; set; }
        public string RoomNumber { get; set; }
        public string RoomTypeCode { get; set; }
        
    }
}
