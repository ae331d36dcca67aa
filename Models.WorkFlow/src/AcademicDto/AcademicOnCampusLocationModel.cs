/*
 * Holds an on-campus location as a room number, a title and an optional area. Unlike its sibling
 * models it has no base class, and its labels and error messages come from AcademicCommonRes.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicOnCampusLocationModel
    {
        public int? OnCampusLocationCode { get; set; }
        /// <summary>
        /// Required on a string also fails for empty or whitespace-only text, because
        /// AllowEmptyStrings defaults to false; this holds for Title too.
        /// </summary>
        [Display(ResourceType = typeof(AcademicCommonRes), Name = nameof(AcademicCommonRes.RoomNOLabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = nameof(AcademicCommonRes.RoomNORequired))]
        public string RoomNO { get; set; }
        [Display(ResourceType = typeof(AcademicCommonRes), Name = nameof(AcademicCommonRes.Titlelabel))]
        [Required(ErrorMessageResourceType = typeof(AcademicCommonRes), ErrorMessageResourceName = nameof(AcademicCommonRes.TitleRequired))]
        public string Title { get; set; }
        /// <summary>
        /// AreaM2 has no Required or Range, so null and any integer pass validation.
        /// </summary>
        [Display(ResourceType = typeof(AcademicCommonRes), Name = nameof(AcademicCommonRes.AreaM2Label))]

        public int? AreaM2 { get; set; }
    }
}
