/*
 * Holds one record of nullable per-employee flags, plus EmployeeCode and MDT, and
 * NotificationEntities exposes it as its EmployeesFlags set. The class only carries values, so the
 * caller must handle each null flag; for example, == true treats null as false.
 */
namespace NotificationServiceDAL
{
    using System;
    
    public partial class EmployeesFlags
    {
        public int EmployeeCode { get; set; }
        public Nullable<bool> IgnoreCostCenterdifferent { get; set; }
        public Nullable<bool> StopPrivateTimePermissions { get; set; }
        public Nullable<bool> NotApplicableToConvertToAbsentOption { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
        public Nullable<bool> StopUpdateOtherSystem { get; set; }
        public Nullable<bool> OutofSymbioticContribution { get; set; }
        public Nullable<bool> NotApplicableToConvertToAbsentOptionOneTime { get; set; }
        public Nullable<bool> CovertTimeOutToTimeIn { get; set; }
        public Nullable<bool> HeHasNoRightToReceiveVacationsBalancesReport { get; set; }
    }
}
