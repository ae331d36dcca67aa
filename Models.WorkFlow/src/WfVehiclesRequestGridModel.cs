/*
 * Grid row for vehicle requests: master-request grid columns plus direction and vehicle type
 * names, a status name, and the raw from and to TimeSpans without the formatted text
 * VehiclesRequestModel offers.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class WfVehiclesRequestGridModel : WfMasterRequestOutPutGridModel
    {
        public string DirectionName { get; set; }
        public string VehicleTypeName { get; set; }
        public string RequestStatusName { get; set; }
        public TimeSpan RequestFromTime { get; set; }
        public TimeSpan RequestToTime { get; set; }
        public bool? IsFullDay { get; set; }
    }
}
