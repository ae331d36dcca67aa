/*
 * Signature row on WF_AirTicketRequestSignature, tied to its parent request through
 * AirTicketRequestCode by the master-table attributes. Besides its stored fields, it exposes three
 * dates read through AirTicketRequestCodeNavigation, so views can show the parent's ticket period
 * and creation date from the signature alone. It also carries a ConsumedAirTicket object and
 * nullable payment fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.BasicData;
using Models.Common;
using Models.WorkFlow;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    /// <summary>
    /// Defines the class AirTicketRequestSignature .
    /// This class for AirTicketRequestSignature model and contains all properities of AirTicketRequestSignature
    /// </summary>
    [Table("WF_AirTicketRequestSignature", Schema = "dbo")]
    [PrimaryKey("AirTicketRequestSignatureCode")]
    [MasterTable("WF_AirTicketRequest", "dbo")]
    [MasterTableForeignKey("AirTicketRequestCode")]
    public class AirTicketRequestSignatureModel : IAuditModel
    {
        /// <summary>
        /// Constructor of the class
        /// </summary>
        public AirTicketRequestSignatureModel()
        {

        }
        public int AirTicketRequestSignatureCode { get; set; }

        public int AirTicketRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        public byte Approved { get; set; }

        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? SignatureDate { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }

        public int? Turn { get; set; }

        public string SignatureDateHijri { get; set; }

        public string UserName { get; set; }
        public string ApprovalName { get; set; }

        public int AirTicketConditionCode { get; set; }

        /// <summary>
        /// Reads through to the parent request when AirTicketRequestCodeNavigation is loaded, and
        /// otherwise returns DateTime.Now. An unloaded parent therefore yields the local time at
        /// each read, and two reads differ. TicketFromDate and CreationDate below follow the same
        /// rule.
        /// </summary>
        public DateTime TicketToDate
        {
            get
            {
                if (AirTicketRequestCodeNavigation != null)
                {
                    return AirTicketRequestCodeNavigation.TicketToDate;
                }
                return DateTime.Now;
            }
        }

        public DateTime TicketFromDate
        {
            get
            {
                if (AirTicketRequestCodeNavigation != null)
                {
                    return AirTicketRequestCodeNavigation.TicketFromDate;
                }
                return DateTime.Now;
            }
        }

        public DateTime CreationDate
        {
            get
            {
                if (AirTicketRequestCodeNavigation != null)
                {
                    return AirTicketRequestCodeNavigation.CreationDate;
                }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// A separate SaveAirTicketModel object carried with the signature; this class neither
        /// creates nor reads it.
        /// </summary>
        public SaveAirTicketModel ConsumedAirTicket { get; set; }

        /// <summary>
        /// The amount and payment fields are nullable so a signature can leave them unset, and
        /// nothing here computes them.
        /// </summary>
        public decimal? AmountBalance { get; set; }

        public decimal? AmountAgreement { get; set; }

        public byte? PaymentPeriod { get; set; }

        public short? PaymentYear { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public int? UserTypeCode { get; set; }
        public virtual AirTicketRequestModel AirTicketRequestCodeNavigation { get; set; }
        public virtual SecurityUserModel UserCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }
        /// <summary>
        /// IsInverse is not derived in this class; only the raw SignatureCommentInverse text is
        /// kept.
        /// </summary>
        public string SignatureCommentInverse { get; set; }
        public string EmployeeName { get; set; }
    }
}
