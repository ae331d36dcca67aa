/*
 * Maps the sending of a transaction image to an authority, table AC_TransactionAuthorityImage, as
 * a child of AC_Transaction through TransactionCode. It records who sent and received the image
 * and when, and carries the sender user and receiving authority as full models for display.
 */
using Models.Base;
using Models.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    [PrimaryKey("TransactionAuthorityImageCode")]
    [Table("AC_TransactionAuthorityImage", Schema = "dbo")]
    [MasterTable("AC_Transaction", "dbo")]
    [MasterTableForeignKey("TransactionCode")]
    public class TransactionAuthorityImageModel : IAuditModel
    {
        /// <summary>
        /// Nullable so a new row has no key before saving.
        /// </summary>
        public int? TransactionAuthorityImageCode { get; set; }
        public int TransactionCode { get; set; }
        public int AuthorityCode { get; set; }

        public int? ActionTypeCode { get; set; }

       
        public string AuthoritySerial { get; set; }
       
        public string AuthorityName { get; set; }
        public bool IsSelected { get; set; }

        /// <summary>
        /// A list of nullable location bytes, so individual entries may be null.
        /// </summary>
        public List<byte?> locationCode { get; set; }

        /// <summary>
        /// Only the send date has a display format; ReceivingDate uses the default one.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? SendImageDate { get; set; }
        public DateTime? ReceivingDate { get; set; }
        public int? ReceivingBy { get; set; }
        public int? SendImageBy { get; set; }
        /// <summary>
        /// Full related models beside the plain SendImageBy and AuthorityCode values.
        /// </summary>
        public SecurityUserModel SenderSecurityUser { get; set; }
        public AuthorityModel RecieverAuthority { get; set; }
    }
}
