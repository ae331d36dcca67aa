/*
 * Extends the shared request fields with scholarship details, each held as text and labelled from
 * WFCommonRes. Most values come in Arabic and English pairs: faculty, program, scholarship type
 * and relative type. Year and relative name are single values.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using ResCommon = Models.WorkFlow.Resources.WFCommonRes;

namespace Models.WorkFlow
{
    #region ScholarshipRequestFields
    public class ScholarshipRequestFields : RequestFields
    {
        /// <summary>
        /// No property here carries a Required or length rule, so each may be null or empty.
        /// </summary>
        [Display(ResourceType = typeof(ResCommon), Name = "FacultyArLabel")]
        public string FacultyAr { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "FacultyEnLabel")]
        public string FacultyEn { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "ProgramArLabel")]
        public string ProgramAr { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "ProgramEnLabel")]
        public string ProgramEn { get; set; }
        /// <summary>
        /// Year is text, not a number, so no range or format is checked on it.
        /// </summary>
        [Display(ResourceType = typeof(ResCommon), Name = "YearLabel")]
        public string Year { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "ScholarshipTypeArLabel")]
        public string ScholarshipTypeAr { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "ScholarshipTypeEnLabel")]
        public string ScholarshipTypeEn { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "RelativeTypeArLabel")]
        public string RelativeTypeAr { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "RelativeTypeEnLabel")]
        public string RelativeTypeEn { get; set; }
        [Display(ResourceType = typeof(ResCommon), Name = "RelativeNameLabel")]
        public string RelativeName { get; set; }
    }
    #endregion
}
