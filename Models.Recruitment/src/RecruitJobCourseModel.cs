/*
 * Links a course code to an optional recruit job under an optional code of its own.
 */
using Models.Base;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class RecruitJobCourseModel
    {
        public int? RecruitJobCourseCode { get; set; }
        public int? RecruitJobCode { get; set; }
        public int CourseCode { get; set; }
    }
}
