namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_PriorityDegree
    {
        public AC_PriorityDegree()
        {
            this.AC_Transaction = new HashSet<AC_Transaction>();
            this.AC_EmpTransaction = new HashSet<AC_EmpTransaction>();
        }

        public int PriorityDegreeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int Duration { get; set; }
        public byte DurationType { get; set; }
        public string DegreeColor { get; set; }
        public int? TransactionReminderTime { get; set; }
        public int? ReminderTimeDurationType { get; set; }
        public int? ReminderTimeDuration { get; set; }
        public int? ReminderTypeRepeat { get; set; }
        public int? ReminderDurationRepeat { get; set; }
        public int? CalculationOfReminderDuration { get; set; }

        public virtual ICollection<AC_Transaction> AC_Transaction { get; set; }
        public virtual ICollection<AC_EmpTransaction> AC_EmpTransaction { get; set; }
    }
}
