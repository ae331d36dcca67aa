/*
 * Groups one employee's track, its detail rows, request type groups, active tracks and four
 * organisational codes with the employee name into one object, so they can be passed together.
 */
using Models.WorkFlow;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomWfTrackEmpWithEmpDataModel
    {
        public virtual ApiEmployeeTrackModel EmployeeTrack { get; set; }
        public virtual List<TrackDetailModel> usertTypeNavigation { get; set; }
        public virtual List<ApiEmployeeTrackModel> EmployeeTrackDetails { get; set; }
        public virtual List<RequestTypeGroupModel> RequestTypesGroups { get; set; }
        public string PositionCode { get; set; }
        public string DivisionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string EmployeeName { get; set; } 
        /// <summary>
        /// Not virtual, unlike the list members above, so a subclass cannot override it.
        /// </summary>
        public List<ApiTrackModel> ListActiveTrack { get; set; }



    }
}
