/*
 * Adds Arabic and English course name labels, taken from GeneralRequestRes, to the fields
 * inherited from RequestFields.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Both values are plain strings with labels only; no validation attributes apply to them.
    /// </summary>
    public class TrainingCourseRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(GeneralRequestRes), Name = nameof(GeneralRequestRes.CoursesArabicLabel))]
        public string CourseNameAr { get; set; }

        [Display(ResourceType = typeof(GeneralRequestRes), Name = nameof(GeneralRequestRes.CoursesEnglishLabel))]
        public string CourseNameEn { get; set; }
    }

}
