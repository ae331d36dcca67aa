/*
 * Holds a test type with a nullable code and English and Arabic names. Both names are required and
 * limited to 150 characters, with labels and messages from AcademicCommonRes.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations;
using ResAcademicCommonRes = Models.WorkFlow.AcademicResources.AcademicCommonRes;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    #region TestTypeModel
    public class TestTypeModel
    {
        public int? TestTypeCode { get; set; }
        /// <summary>
        /// MaxLength(150) rejects a 151-character name with NameExceededMaxLength, and a null or
        /// empty name fails Required.
        /// </summary>
        [Display(ResourceType = typeof(ResAcademicCommonRes), Name = "NameLabel")]
        [Required(ErrorMessageResourceType = typeof(ResAcademicCommonRes), ErrorMessageResourceName = "NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResAcademicCommonRes), ErrorMessageResourceName = "NameExceededMaxLength")]
        public string Name { get; set; }
        /// <summary>
        /// The same rules as Name apply, reported with the Arabic_Name messages.
        /// </summary>
        [Display(ResourceType = typeof(ResAcademicCommonRes), Name = "Arabic_NameLabel")]
        [Required(ErrorMessageResourceType = typeof(ResAcademicCommonRes), ErrorMessageResourceName = "Arabic_NameRequired")]
        [MaxLength(150, ErrorMessageResourceType = typeof(ResAcademicCommonRes), ErrorMessageResourceName = "Arabic_NameExceededMaxLength")]
        public string Arabic_Name { get; set; }
    }

    #endregion
}
