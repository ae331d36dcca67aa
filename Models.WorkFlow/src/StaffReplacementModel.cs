/*
 * Maps a row of WF_StaffReplacement in schema dbo, keyed by StaffReplacementCode, as a child of
 * WF_NewEmployeesRequest through NewEmployeesRequestCode; each row records an employee with
 * resignation and separation details.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_StaffReplacement", Schema = "dbo")]
    [PrimaryKey("StaffReplacementCode")]
    [MasterTable("WF_NewEmployeesRequest", "dbo")]
    [MasterTableForeignKey("NewEmployeesRequestCode")]
    public class StaffReplacementModel : IAuditModel
    {

        public int StaffReplacementCode { get; set; }
        public int NewEmployeesRequestCode { get; set; }
        /// <summary>
        /// Range stops at 32767, the largest short, so an int code above it fails; 0 fails too,
        /// because Required alone can't reject a plain int.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = "EmployeeRequired")]
        [Range(1, 32767, ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = "EmployeeRequired")]
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string ResignationName { get; set; }
        public byte ResignationCode { get; set; }
        public string ContractExpireDate { get; set; }
        /// <summary>
        /// Nullable, so Required rejects a missing date.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        [Required(ErrorMessageResourceType = typeof(NewEmployeesRequestRes), ErrorMessageResourceName = "SeparationDateRequired")]
        public Nullable<System.DateTime> SeparationDate { get; set; }
    }
}
