/*
 * Pairs a position code with a course code under an optional PositionCourseCode.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Recruitment
{
    public class PositionCourseModel
    {
        public int? PositionCourseCode { get; set; }
        public String PositionCode { get; set; }
        public int CourseCode { get; set; }
    }
}
