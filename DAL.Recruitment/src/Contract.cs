/*
 * Describes a contract type with its length, probation, day-off and holiday handling, and display
 * switches for new-hire screens, and links it to the recruit jobs that use it. Most settings are
 * nullable, so null stands for unset rather than false or zero; the constructor prepares only the
 * job collection.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Contract
    {
        public Contract()
        {
            this.Rec_RecruitJob = new HashSet<Rec_RecruitJob>();
        }

        /// <summary>
        /// A byte code allows 256 values, 0 through 255.
        /// </summary>
        public byte ContractCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public Nullable<byte> Period { get; set; }
        /// <summary>
        /// Probation is a double while ProbationDurationByDays is a whole day count; nothing here
        /// keeps the two consistent.
        /// </summary>
        public Nullable<double> Probation { get; set; }
        public Nullable<int> ProbationDurationByDays { get; set; }
        public string WDName { get; set; }
        public Nullable<bool> FixedTerm { get; set; }
        public Nullable<bool> Closed { get; set; }
        public Nullable<int> ContractGroupCode { get; set; }
        public Nullable<int> MappingCode { get; set; }
        public bool ShowInAssignmentRequest { get; set; }
        public bool ShowHomeInstitutionInNewHire { get; set; }
        public bool ShowDeanNameInNewHire { get; set; }
        public bool ShowNumberOfMandateDayInNewHire { get; set; }
        public bool ShowFacultyInNewHire { get; set; }
        public Nullable<int> PeriodDurationByDays { get; set; }
        public Nullable<bool> ManualExpireDate { get; set; }
        public Nullable<int> CentralCode { get; set; }
        public Nullable<bool> DropDayoffAndHolidays { get; set; }
        public Nullable<int> SalaryPayWayCode { get; set; }
        public Nullable<bool> DropDayoff { get; set; }
        /// <summary>
        /// These audit fields are all nullable here, unlike Grade, where CreatedBy and CreationDate
        /// are required.
        /// </summary>
        public Nullable<System.DateTime> CreationDate { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public Nullable<byte> Serial { get; set; }
        public Nullable<bool> DropHolidays { get; set; }
        public virtual ICollection<Rec_RecruitJob> Rec_RecruitJob { get; set; }
    }
}
