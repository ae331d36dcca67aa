/*
 * Maps one row of dbo.Rec_CompanySize, a size band from FromSize to ToSize with a FromToDesc
 * string. Both bounds must be at least 1, and ToSize is compared with FromSize and checked
 * remotely for an existing pair.
 */
using Models.Base;
using Models.Recruitment.Resources;
using System.ComponentModel.DataAnnotations;

using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace Models.Recruitment
{
    [Table("Rec_CompanySize", Schema = "dbo")]
    [PrimaryKey("CompanySizeCode")]
    public class CompanySizeModel : Audit, IAuditModel
    {
        public int? CompanySizeCode { get; set; }
        /// <summary>
        /// Required can never fail on a plain int, so Range(1, int.MaxValue) is what rejects the
        /// default 0.
        /// </summary>
        [Display(ResourceType = typeof(CompanySizeRes), Name = "FromSizeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompanySizeRes), ErrorMessageResourceName = "FromSizeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompanySizeRes), ErrorMessageResourceName = "FromSizeRange")]
        public int FromSize { get; set; }
        /// <summary>
        /// Remote validation runs only in the browser, calling IsFromToExist on the CompanySize
        /// controller in the Recruitment area with ToSize plus the FromSize and CompanySizeCode
        /// named by string; it does nothing during server-side validation.
        /// </summary>
        [Display(ResourceType = typeof(CompanySizeRes), Name = "ToSizeLabel")]
        [Required(ErrorMessageResourceType = typeof(CompanySizeRes), ErrorMessageResourceName = "ToSizeRequired")]
        [Range(1, int.MaxValue, ErrorMessageResourceType = typeof(CompanySizeRes), ErrorMessageResourceName = "ToSizeRange")]
        [GenericCompare(CompareToPropertyName = "FromSize", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessageResourceName = "ToSizeGreaterThanOrEqualFromSize", ErrorMessageResourceType = typeof(CompanySizeRes))]
        [Remote("IsFromToExist", "CompanySize", "Recruitment", AdditionalFields = "FromSize, CompanySizeCode", ErrorMessageResourceType = typeof(CompanySizeRes), ErrorMessageResourceName = "MsgIsFromToExist")]
        public int ToSize { get; set; }
        public string FromToDesc { get; set; }
    }
}
