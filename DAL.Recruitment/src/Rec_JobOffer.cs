/*
 * Holds one job offer made to a foreigner user for a recruit job. It carries the e-mail subject
 * and body, a comment, a status byte, a send-email flag, an optional serial number, audit stamps
 * and Hijri copies. Each offer owns a set of Rec_JobOfferDetail rows holding parameter values.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_JobOffer
    {
        public Rec_JobOffer()
        {
            this.Rec_JobOfferDetail = new HashSet<Rec_JobOfferDetail>();
        }

        public int JobOfferCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public string EmailSubject { get; set; }
        public string EmailContent { get; set; }
        /// <summary>
        /// Unlike most audited rows here, CreatedBy and CreationDate are nullable, so an offer can
        /// exist with no creation stamp.
        /// </summary>
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public Nullable<int> ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// OfferStatus is a non-nullable byte, so an offer built without setting it reads 0.
        /// </summary>
        public byte OfferStatus { get; set; }
        public bool SendEmail { get; set; }
        public Nullable<int> SerialNumber { get; set; }

        public virtual ForeignerUser ForeignerUser { get; set; }
        public virtual Rec_RecruitJob Rec_RecruitJob { get; set; }
        public virtual ICollection<Rec_JobOfferDetail> Rec_JobOfferDetail { get; set; }
    }
}
