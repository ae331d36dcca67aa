/*
 * Extends RequestFields with the display fields of a postgraduate supervision request: program and
 * school type codes, student name and ID, and the institute name in Arabic and English. Labels
 * come from PgsupervisionRequestRes. No property is Required, so validation accepts any of these
 * as null or empty.
 */
using Models.WorkFlow.AcademicResources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    public class PgSupervisionRequestFields : RequestFields
    {
        /// <summary>
        /// The program and school titles are held as int? type codes even though their labels name
        /// titles; the text has to be looked up elsewhere.
        /// </summary>
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.ProgramTitleLabel))]
        public int? ProgramTitleTypeCode { get; set; }
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.SchoolTitleLabel))]
        public int? SchoolTitleTypeCode { get; set; }
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.StudentNameLabel))]
        public string StudentName { get; set; }
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.StudentIDLabel))]
        public string StudentID { get; set; }
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.InstituteArLabel))]
        public string InstituteAr { get; set; }
        [Display(ResourceType = typeof(PgsupervisionRequestRes), Name = nameof(PgsupervisionRequestRes.InstituteEnLabel))]
        public string InstituteEn { get; set; }
    }
}
