using System;
using System.Collections.Generic;

namespace Models.Common
{
    /// <summary>
    /// An event as the common repositories read and save it.
    /// </summary>
    public class EventModel
    {
        public int CreatedBy { get; set; }

        public DateTime? CreationDate { get; set; }

        public DateTime? CreationDateHijri { get; set; }

        public string CreatorName { get; set; }

        public string Description { get; set; }

        public DateTime End { get; set; }

        public int EventCode { get; set; }

        public List<EventEmployeeModel> EventEmployees { get; set; }

        public List<EventSectionModel> EventSections { get; set; }

        public bool IsAllDay { get; set; }

        public DateTime? ModificationDate { get; set; }

        public DateTime? ModificationDateHijri { get; set; }

        public string ModifiedBy { get; set; }

        public bool SendBCC { get; set; }

        public bool SendEmail { get; set; }

        public DateTime Start { get; set; }

        public string Title { get; set; }
        public string Color { get; set; }
    }
}
