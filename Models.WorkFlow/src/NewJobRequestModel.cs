/*
 * Holds the new job part of a workflow request. It maps to dbo.WF_NewJobRequest and is keyed by
 * the same MasterRequestCode as its master request. It carries the position's English and Arabic
 * names, section, level, grade and general type codes with their name strings, and a
 * responsibilities text. Conditions come as two lists, and levels, general type and section come
 * as navigation records.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_NewJobRequest", Schema = "dbo")]
    [PrimaryKey("MasterRequestCode")]
    public class NewJobRequestModel : IAuditModel
    {
        /// <summary>
        /// Starts both condition lists empty, so code can add to them at once without a null check.
        /// A setter can still replace either list with null later.
        /// </summary>
        public NewJobRequestModel()
        {
            NewJobRequestConditions = new List<NewJobRequestConditionModel>();
            NewJobRequestConditionNavigations = new List<NewJobRequestConditionModel>();
        }

        public int MasterRequestCode { get; set; }
        /// <summary>
        /// Required fails on null, empty or whitespace text by default, and MaxLength(150) fails
        /// from 151 characters on. Each check has its own resource message, and the Arabic name
        /// below follows the same rules.
        /// </summary>
        [Display(ResourceType = typeof(NewJobRequestRes), Name = "PositionEnglishNameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewJobRequestRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewJobRequestRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; } // الاسم الانجليزي
        [Display(ResourceType = typeof(NewJobRequestRes), Name = "PositionArabicNameLabel")]
        [Required(ErrorMessageResourceType = typeof(NewJobRequestRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(NewJobRequestRes), ErrorMessageResourceName = "Arabic_NameMaxLength")]
        public string Arabic_Name { get; set; }// الاسم العربي
        [Display(ResourceType = typeof(WFCommonRes), Name = "SectionLabel")]
        public string SectionCode { get; set; }
        public string JobName { get; set; }
        public byte? LevelCode { get; set; }
        public int? EmployeeGradeCode { get; set; }
        public byte? GeneralTypeCode { get; set; }

        public string Responsibilitie { get; set; }
        public string LevelName { get; set; }

        public string GradeName { get; set; }
        public string GeneralTypeName { get; set; }
       


        /// <summary>
        /// Levels and LevelCodeNavigation are both LevelModel references and sit side by side.
        /// LevelCode holds the level's code.
        /// </summary>
        public virtual LevelModel Levels { get; set; }
        public List<NewJobRequestConditionModel> NewJobRequestConditions { get; set; }
        public List<NewJobRequestConditionModel> NewJobRequestConditionNavigations { get; set; }
        public GeneralTypeModel GeneralTypeCodeNavigation { get; set; }
        public LevelModel LevelCodeNavigation { get; set; }
        public ApiSectionModel SectionCodeNavigation { get; set; }
    }
}
