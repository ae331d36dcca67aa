using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;
using Models.Base;

namespace Models.WorkFlow
{
    /// <summary>
    /// Class ChangeDayoffRequestSignatureModel.
    /// </summary>
    [Table("WF_ChangeDayoffRequestSignature", Schema = "dbo")]
    [PrimaryKey("ChangeDayoffRequestSignatureId")]
    [MasterTable("WF_ChangeDayoffRequest", "dbo")]
    [MasterTableForeignKey("ChangeDayoffRequestId")]
    public class ChangeDayoffRequestSignatureModel : IAuditModel
    {
        #region ChangeDayoffRequestSignature Properties

        /// <summary>
        /// Gets or sets the ChangeDayoffRequestSignature identifier.
        /// </summary>
        public long ChangeDayoffRequestSignatureId { get; set; }

        /// <summary>
        /// Gets or sets the ChangeDayoffRequest identifier.
        /// </summary>
        public long ChangeDayoffRequestId { get; set; }

        /// <summary>
        /// Gets or sets the StepNumber.
        /// </summary>
        public int StepNumber { get; set; }

        /// <summary>
        /// Gets or sets the UserId.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Gets or sets the Approved.
        /// </summary>
        public byte Approved { get; set; }

        /// <summary>
        /// Gets or sets the SignatureDate.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:yyyy-MM-dd}")]

        public DateTime? SignatureDate { get; set; }

        /// <summary>
        /// Gets or sets the SignatureTime.
        /// </summary>
        public string SignatureTime { get; set; }

        /// <summary>
        /// Gets or sets the SignatureComment.
        /// </summary>
        public string SignatureComment { get; set; }

        /// <summary>
        /// Gets or sets the Turn.
        /// </summary>
        public int? Turn { get; set; }

        /// <summary>
        /// Gets or sets the SignatureDateHijri.
        /// </summary>
        public string SignatureDateHijri { get; set; }

        /// <summary>
        /// Gets or sets the OldUserCode.
        /// </summary>
        public int? OldUserCode { get; set; }

        /// <summary>
        /// Gets or sets the ChangedBy.
        /// </summary>
        public int? ChangedBy { get; set; }

        /// <summary>
        /// Gets or sets the ChangeDate.
        /// </summary>
        public DateTime? ChangeDate { get; set; }
        
        /// <summary>
        /// Gets or sets the UserName.
        /// </summary>
        /// <value>
        /// The name of the user.
        /// </value>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the ApprovalName.
        /// </summary>
        /// <value>
        /// The name of the approval.
        /// </value>
        public string ApprovalName { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        /// <value>
        /// The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the type of the user.
        /// </summary>
        /// <value>
        /// The type of the user.
        /// </value>
        public int? UserTypeCode { get; set; }

        /// <summary>
        /// Gets or sets the SignatureCommentInverse.
        /// </summary>
        public string SignatureCommentInverse { get; set; }
 
        /// <summary>
        /// True whenever SignatureCommentInverse holds any text, and false for null or the empty
        /// string. Whitespace alone still counts as inverse.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                {
                    return false;
                }
                return true;
            }
        }
     
        #endregion

        #region ChangeDayoffRequestSignature Navigation Properties

        /// <summary>
        /// Gets or sets the SecurityUser.
        /// </summary>
        public virtual ApiSecurityUserModel SecurityUser { get; set; }

        /// <summary>
        /// Gets or sets the WF_ChangeDayoffRequest.
        /// </summary>
        public virtual ChangeDayoffRequestModel WF_ChangeDayoffRequest { get; set; }

        /// <summary>
        /// Gets or sets the WF_RequestStatus.
        /// </summary>
        public virtual ApiRequestStatusModel WF_RequestStatus { get; set; }
        /// <summary>
        /// Plain settable field with no link to the navigation properties above; it stays null
        /// unless the caller fills it.
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// Read-only and taken from the loaded master request. With no master loaded it falls back
        /// to DateTime.Now, so an unloaded signature shows the current time rather than failing.
        /// </summary>
        public DateTime RequestDate
        {
            get
            {
                if (WF_ChangeDayoffRequest == null)
                {
                    return DateTime.Now;
                }
                return WF_ChangeDayoffRequest.RequestDate;
            }
        }
        #endregion
    }
}
