namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_Decision
    {
        public AC_Decision()
        {
            this.AC_DecisionAuthority = new HashSet<AC_DecisionAuthority>();
            this.AC_DecisionFile = new HashSet<AC_DecisionFile>();
            this.DecisionLocations = new HashSet<AC_DecisionLocation>();
        }

        public int DecisionCode { get; set; }
        public string DecisionSerial { get; set; }
        public byte DecisionYear { get; set; }
        public string DecisionTypeSerial { get; set; }
        public byte LocationCode { get; set; }
        public int AuthorityCode { get; set; }
        public DateTime DecisionDate { get; set; }
        public string DecisionDateHijri { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public int DecisionTypeCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public bool IsDraft { get; set; }

        public virtual AC_Authority AC_Authority { get; set; }
        public virtual AC_DecisionType AC_DecisionType { get; set; }
        public virtual SecurityUser CreatedUser { get; set; }
        public virtual SecurityUser ModifiedUser { get; set; }
        public virtual Location DecisionLocation { get; set; }
        public virtual ICollection<AC_DecisionAuthority> AC_DecisionAuthority { get; set; }
        public virtual ICollection<AC_DecisionFile> AC_DecisionFile { get; set; }
        public virtual ICollection<AC_DecisionLocation> DecisionLocations { get; set; }
    }
}
