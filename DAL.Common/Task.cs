namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Task
    {
        public Task()
        {
            this.TaskFiles = new HashSet<TaskFile>();
        }

        public int TaskCode { get; set; }
        public int CategoryTaskCode { get; set; }
        public int CreatedBy { get; set; }
        public virtual ICollection<TaskFile> TaskFiles { get; set; }
        public int? EmployeeCode { get; set; }
        public DateTime Date { get; set; }
        public string Supject { get; set; }
        public string Nots { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
