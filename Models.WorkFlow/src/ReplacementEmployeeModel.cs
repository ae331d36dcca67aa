/*
 * Row pairing an employee with a replacement employee and section, with a selection flag and
 * display names.
 */
using Models.WorkFlow.ApiDto;
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class ReplacementEmployeeModel
    {

        public int? ReplacementId { get; set; }

        /// <summary>
        /// Both codes are non-nullable ints, so an unset code reads as zero rather than null.
        /// </summary>
        public int EmployeeCode { get; set; }

        public int ReplacementEmployeeCode { get; set; }
        public string ReplacementSectionCode { get; set; }
       public string EmployeeName { get; set; }
        public bool IsSelected { get; set; }


        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
