/*
 * Pairs an employee search with a list of employee tracks and one integer status id.
 */
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class EmpSearchAndemployeeTracksLst
    {
        public virtual EmployeeSearch EmpSearch { get; set; }
        public virtual List<ApiEmployeeTrackModel> employeeTracks { get; set; }
        public int statusId { get; set; }
    }
   
}
