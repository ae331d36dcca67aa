/*
 * Represents one level record loaded through NotificationEntities, with an EmailTemplateLevels
 * collection that links it to email template entries.
 */
namespace NotificationServiceDAL
{
    using System;
    using System.Collections.Generic;
    
    public partial class Level
    {
        /// <summary>
        /// The constructor sets EmailTemplateLevels to an empty HashSet, so the collection is never
        /// null on a new or loaded Level; with lazy loading off, an empty set may only mean the
        /// related rows were not included in the query.
        /// </summary>
        public Level()
        {
            this.EmailTemplateLevels = new HashSet<EmailTemplateLevel>();
        }
    
        /// <summary>
        /// LevelCode is a byte, so codes range from 0 to 255.
        /// </summary>
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Acc { get; set; }
        public Nullable<byte> FollowGm { get; set; }
        public Nullable<byte> NoSick { get; set; }
        public Nullable<bool> Manager { get; set; }
        public Nullable<bool> HideinAttendant { get; set; }
        public Nullable<bool> NotApplicableToHolidayAllowanceInLevel { get; set; }
        public Nullable<bool> OutofattendanceMachine { get; set; }
        public Nullable<bool> NotApplicableToCalculateExtraHours { get; set; }
        public string JvClass { get; set; }
        public Nullable<bool> OutOfJvHours { get; set; }
        public Nullable<bool> LevelNotApplicableToTransportationAllowance { get; set; }
        public Nullable<bool> Closed { get; set; }
        public Nullable<System.DateTime> MDT { get; set; }
        public Nullable<int> CentralCode { get; set; }
    
        public virtual ICollection<EmailTemplateLevel> EmailTemplateLevels { get; set; }
    }
}
