/*
 * Models for residence fee requests, covering the stored row and its API, form and grid shapes.
 * ResidenceRequestModel is the detail row of a workflow master request: it shares that request's
 * MasterRequestCode key and points at a residence type. ApiResidenceRequestViewModel mirrors it on
 * the API side, with its own navigation types. ResidenceRequestViewModel carries one residence
 * type and expiry date for a list of EmployeeResidenceViewModel rows, each with its own fees,
 * payment number and files. ResidenceRequestOutPutGridModel adds the residence columns to the
 * shared master-request grid row.
 */
using Models.Base;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// MasterRequestCode is both the primary key and the foreign key to dbo.WF_MasterRequests, so
    /// each master request has at most one residence row.
    /// </summary>
    [Table("WF_ResidenceRequest", Schema = "dbo")]
    [PrimaryKey(nameof(MasterRequestCode))]
    [MasterTableForeignKey(nameof(MasterRequestCode))]
    [MasterTable(nameof(WF_MasterRequests), "dbo")]
    public class ResidenceRequestModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "ResidenceTypeRequired")]
        public int ResidenceTypeCode { get; set; }

        /// <summary>
        /// Fees are optional because Range accepts null. A value that is set must be 0 or more, so
        /// a negative fee fails with MsgfeesRange.
        /// </summary>
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee1 { get; set; }
        [Range(0, double.MaxValue, 
            ErrorMessageResourceType = typeof(ResidenceRequestRes), 
            ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee2 { get; set; }
        [Range(0, double.MaxValue, 
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee3 { get; set; }
        [Range(0, double.MaxValue, 
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee4 { get; set; }
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee5 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes edit fields render the date as yyyy-MM-dd as well, not only
        /// read-only displays.
        /// </summary>
        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateLabel")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ResidenceExpireDate { get; set; }

        /// <summary>
        /// Read-only text form of ResidenceExpireDate. A null date is formatted as
        /// DateTime.MinValue through GetValueOrDefault, for example 0001-01-01 under a Gregorian
        /// culture, and is never an empty string.
        /// </summary>
        public string ResidenceExpireDateString
        {
            get
            {
                return this.ResidenceExpireDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }
        }

        public virtual MasterRequestsModel WF_MasterRequests { get; set; }

        public virtual ResidenceTypeModel WF_ResidenceTypes { get; set; }

        public bool IsSelected { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionLabel")]
        public string PositionName { get; set; }

        /// <summary>
        /// The Hijri expiry date is held as free text, separate from ResidenceExpireDate; nothing
        /// in this class converts one into the other.
        /// </summary>
        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateHijriLabel")]
        public string ResidenceExpireDateHijiri { get; set; }

        /// <summary>
        /// Settable total kept apart from TotalFees; nothing in this class keeps the two equal.
        /// </summary>
        public double Total { get; set; }

        public string ResidenceTypeName { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only payment numbers.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "MsgPaymentNoLRequired")]
        public string PaymentNo { get; set; }

        public string DivisionName { get; set; }
        public byte? NationalityCode { get; set; }
        public int? EstablishmentCode { get; set; }
        public string ResidenceNumber { get; set; }
        public double? TotalSalary { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ContractExpireDate { get; set; }
        /// <summary>
        /// Same conversion as ResidenceExpireDateString: a null ContractExpireDate yields the text
        /// of DateTime.MinValue.
        /// </summary>
        public string ContractExpireDateString
        {
            get
            {
                return this.ContractExpireDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }
        }

        public string Notes { get; set; }
        public string FileName { get; set; }

        public string GroupName { get; set; }

        public int? GroupNo { get; set; }

        /// <summary>
        /// Sum of the five fees with each null counted as 0, recomputed on every read. For example,
        /// Fee1 = 100 and Fee3 = 50.5 with the rest null gives 150.5.
        /// </summary>
        public double TotalFees
        {
            get
            {
                return this.Fee1.GetValueOrDefault() + this.Fee2.GetValueOrDefault() + this.Fee3.GetValueOrDefault() + this.Fee4.GetValueOrDefault() + this.Fee5.GetValueOrDefault();
            }
        }
    }
    /// <summary>
    /// API-side copy of ResidenceRequestModel with the same key, fee ranges and required fields.
    /// Its navigations are named with a Navigation suffix and point at ApiMasterRequestsModel and
    /// ResidenceTypeModel. It adds Name and Arabic_Name, and it has no ContractExpireDateString and
    /// no table attributes.
    /// </summary>
    public class ApiResidenceRequestViewModel : IAuditModel
    {
        public int MasterRequestCode { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "ResidenceTypeRequired")]
        public int ResidenceTypeCode { get; set; }

        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee1 { get; set; }
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
            ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee2 { get; set; }
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee3 { get; set; }
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee4 { get; set; }
        [Range(0, double.MaxValue,
            ErrorMessageResourceType = typeof(ResidenceRequestRes),
             ErrorMessageResourceName = "MsgfeesRange")]
        public double? Fee5 { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateLabel")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ResidenceExpireDate { get; set; }

        /// <summary>
        /// As on ResidenceRequestModel, a null date is formatted as DateTime.MinValue.
        /// </summary>
        public string ResidenceExpireDateString
        {
            get
            {
                return this.ResidenceExpireDate.GetValueOrDefault().ToString("yyyy-MM-dd");
            }
        }

        public virtual Models.WorkFlow.ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        public virtual ResidenceTypeModel ResidenceTypeCodeNavigation { get; set; }

        public bool IsSelected { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionLabel")]
        public string PositionName { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateHijriLabel")]
        public string ResidenceExpireDateHijiri { get; set; }

        public double Total { get; set; }

        public string ResidenceTypeName { get; set; }

        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "MsgPaymentNoLRequired")]
        public string PaymentNo { get; set; }

        public string GroupName { get; set; }

        public int? GroupNo { get; set; }

        public string DivisionName { get; set; }
        public byte? NationalityCode { get; set; }
        public int? EstablishmentCode { get; set; }
        public string ResidenceNumber { get; set; }
        public double? TotalSalary { get; set; }
        /// <summary>
        /// Unlike the entity, this ContractExpireDate has no date format attributes.
        /// </summary>
        public DateTime? ContractExpireDate { get; set; }
        public string Notes { get; set; }
        public string FileName { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Same null-as-zero sum of Fee1 to Fee5 as ResidenceRequestModel.TotalFees.
        /// </summary>
        public double TotalFees
        {
            get
            {
                return this.Fee1.GetValueOrDefault() + this.Fee2.GetValueOrDefault() + this.Fee3.GetValueOrDefault() + this.Fee4.GetValueOrDefault() + this.Fee5.GetValueOrDefault();
            }
        }
    }


    /// <summary>
    /// Form model for one submission. ResidenceTypeCode and ResidenceExpireDate apply to the
    /// request as a whole, while EmployeeResidences holds one row per employee. IsGroup and
    /// GroupName carry grouping information with the submission.
    /// </summary>
    public class ResidenceRequestViewModel
    {

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceTypeLabel")]
        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "ResidenceTypeRequired")]
        public int ResidenceTypeCode { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateLabel")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? ResidenceExpireDate { get; set; }

        /// <summary>
        /// No initializer, so the list is null until it is set; readers must handle null as well as
        /// an empty list.
        /// </summary>
        public List<EmployeeResidenceViewModel> EmployeeResidences { get; set; }

        public bool IsGroup { get; set; }

        public string GroupName { get; set; }

        public string Notes { get; set; }

    }
    /// <summary>
    /// One employee's row within ResidenceRequestViewModel, holding that employee's fees, dates,
    /// payment number, notes and files. PaymentNo is the only property in it with a validation
    /// attribute.
    /// </summary>
    public class EmployeeResidenceViewModel
    {
        public double? Fee1 { get; set; }

        public double? Fee2 { get; set; }

        public double? Fee3 { get; set; }

        public double? Fee4 { get; set; }

        public double? Fee5 { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateLabel")]
        public DateTime? ResidenceExpireDate { get; set; }

        [Display(ResourceType = typeof(ResidenceRequestRes), Name = "ResidenceExpireDateHijriLabel")]
        public string ResidenceExpireDateHijiri { get; set; }


        public bool IsSelected { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeCodeLabel")]
        public int EmployeeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "EmployeeNameLabel")]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = "PositionLabel")]
        public string PositionName { get; set; }

        /// <summary>
        /// Total is set independently; no property here derives it from Fee1 to Fee5.
        /// </summary>
        public double Total { get; set; }
        public string Notes { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Each employee row needs its own payment number; null, empty or whitespace fails.
        /// </summary>
        [Required(ErrorMessageResourceType = typeof(ResidenceRequestRes), ErrorMessageResourceName = "MsgPaymentNoLRequired")]
        public string PaymentNo { get; set; }

        /// <summary>
        /// Two file lists with different element types: RequestsFilesx holds the API DTO
        /// ApiMasterRequestsFileModel and RequestsFiles holds MasterRequestsFileModel. Neither list
        /// is initialized.
        /// </summary>
        public List<Models.WorkFlow.ApiDto.ApiMasterRequestsFileModel> RequestsFilesx { get; set; }
        public List<MasterRequestsFileModel> RequestsFiles { get; set; }
    }

    /// <summary>
    /// Grid row for residence requests that inherits the common master-request columns and adds the
    /// residence type, fees, expiry date, payment number and the type's display name.
    /// </summary>
    public class ResidenceRequestOutPutGridModel : WfMasterRequestOutPutGridModel
    {
        public int ResidenceTypeCode { get; set; }

        public double? Fee1 { get; set; }

        public double? Fee2 { get; set; }

        public double? Fee3 { get; set; }

        public double? Fee4 { get; set; }

        public double? Fee5 { get; set; }

        public DateTime? ResidenceExpireDate { get; set; }

        public string PaymentNo { get; set; }

        public string ResidenceRequestTypeName { get; set; }
    }

}
