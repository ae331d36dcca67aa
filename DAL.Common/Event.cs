namespace DAL.Common
{
    using System;
    using System.Collections.Generic;

    public partial class Event
    {
        public Event()
        {
            this.EventSections = new HashSet<EventSection>();
            this.EventEmployees = new HashSet<EventEmployee>();
        }

        public int EventCode { get; set; }
        public int CreatedBy { get; set; }
        public virtual ICollection<EventEmployee> EventEmployees { get; set; }
        public virtual ICollection<EventSection> EventSections { get; set; }
        public DateTime? CreationDate { get; set; }
        public DateTime? CreationDateHijri { get; set; }
        public string Description { get; set; }
        public DateTime End { get; set; }
        public bool IsAllDay { get; set; }
        public DateTime? ModificationDate { get; set; }
        public DateTime? ModificationDateHijri { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime Start { get; set; }
        public string Title { get; set; }
        public bool SendEmail { get; set; }
        public bool SendBCC { get; set; }
    }
}
