/*
 * Entity for an action type. It holds English and Arabic names, a NeedReply flag, and the
 * transaction authority, authority image and reply rows that refer to it.
 */
namespace DAL.AdminComm
{
    using System;
    using System.Collections.Generic;

    public partial class AC_ActionType
    {
        /// <summary>
        /// The collections start empty, so a new entity can take related rows without null checks.
        /// </summary>
        public AC_ActionType()
        {
            this.AC_TransactionAuthority = new HashSet<AC_TransactionAuthority>();
            this.AC_TransactionAuthorityImage = new HashSet<AC_TransactionAuthorityImage>();
            this.AC_TransactionReply = new HashSet<AC_TransactionReply>();
        }

        public int ActionTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool NeedReply { get; set; }

        public virtual ICollection<AC_TransactionAuthority> AC_TransactionAuthority { get; set; }
        public virtual ICollection<AC_TransactionAuthorityImage> AC_TransactionAuthorityImage { get; set; }
        public virtual ICollection<AC_TransactionReply> AC_TransactionReply { get; set; }
    }
}
