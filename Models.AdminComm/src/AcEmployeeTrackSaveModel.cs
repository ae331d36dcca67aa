/*
 * Carries a request to save employee tracks: a status, a section and an optional employee, the
 * criteria for checking which employees already have tracks, the track rows themselves, a country
 * and an add flag.
 */
using System.Collections.Generic;
using Models.AdminComm.Resources;
using Models.Base;
using Models.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class AcEmployeeTrackSaveModel
    {
        public int StatusId { get; set; }
        public string SectionCode { get; set; }
        public int? EmployeeId { get; set; }
        public CheckEmployeesHaveTrackSearchModel EmployeeSearch { get; set; }
        public List<EmployeeTrackModel> EmployeeTrack { get; set; }
        public string CurrentCountry { get; set; }
        public bool IsAdd { get; set; }
    }
}
