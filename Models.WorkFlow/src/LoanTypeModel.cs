/*
 * Defines a loan type mapped to dbo.WF_LoanType: English and Arabic names with required and length
 * checks, a visibility flag, a category, a split flag, an optional band and the audit columns. It
 * also carries lists of detail rows, split rows and loan requests. The constructor fills the
 * detail lists and single detail objects, so those are never null on a new instance, while the
 * split and request lists start null.
 */
using Models.Base;
using Models.Common;
using Models.Personal;
using Models.WorkFlow.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Models.WorkFlow
{
    [Table("WF_LoanType", Schema = "dbo")]
    [PrimaryKey("LoanTypeCode")]
    public class LoanTypeModel : IAuditModel
    {
        /// <summary>
        /// Nullable key, so an instance can be created with no code.
        /// </summary>
        public int? LoanTypeCode { get; set; }

        /// <summary>
        /// Required and MaxLength(150): null or empty fails, and 150 characters is the longest
        /// value accepted; the Arabic name follows the same rules.
        /// </summary>
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.NameLabel))]
        [Required(ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.NameExceededMaxLength))]
        public string Name { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.Arabic_NameLabel))]
        [Required(ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.Arabic_NameRequired))]
        [MaxLength(150, ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.Arabic_NameExceededMaxLength))]
        public string Arabic_Name { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.IsVisibleLabel))]
        [Required(ErrorMessageResourceType = typeof(LoanTypeRes), ErrorMessageResourceName = nameof(LoanTypeRes.IsVisibleRequired))]
        public bool IsVisible { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.LoanCategoryCodeLabel))]
        public byte LoanCategoryCode { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.IsSplitLoanLabel))]
        public bool IsSplitLoan { get; set; }
        [Display(ResourceType = typeof(LoanTypeRes), Name = nameof(LoanTypeRes.LoanBandCodeLabel))]
        public int? LoanBandCode { get; set; }
        /// <summary>
        /// Creator and creation time are non-nullable, while modifier and modification time are
        /// nullable, so a record that was never modified can leave them null.
        /// </summary>
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// Detail data is held in two parallel sets, the Navigation pair here and LoanTypeDetials
        /// with LoanDetials below, each a list plus a single object of the same type.
        /// </summary>
        public List<LoanTypeDetialsModel> LoanTypeDetialsNavigation { get; set; }
        public LoanTypeDetialsModel LoanTypeDetialNavigation { get; set; }

        public List<LoanTypeSplitModel> LoanTypeSplitNavigation { get; set; }

        public virtual List<LoanRequestModel> LoanRequestNavigation { get; set; }

        public List<LoanTypeDetialsModel> LoanTypeDetials { get; set; }
        public LoanTypeDetialsModel LoanDetials { get; set; }


        public List<LoanTypeSplitModel> LoanTypeSplit { get; set; }

        /// <summary>
        /// Only the four detail members are created here; LoanTypeSplitNavigation, LoanTypeSplit
        /// and LoanRequestNavigation stay null until assigned.
        /// </summary>
        public LoanTypeModel()
        {
            LoanTypeDetials = new List<LoanTypeDetialsModel>();
            LoanDetials = new LoanTypeDetialsModel();
            LoanTypeDetialsNavigation = new List<LoanTypeDetialsModel>();
            LoanTypeDetialNavigation = new LoanTypeDetialsModel();
        }
    }
}
