using System;
using System.ComponentModel.DataAnnotations;

namespace Models.Dashboard.Training
{
    /// <summary>
    /// حقول الخطة التدريبية
    /// </summary>
    public class CoursesPlanningModel
    {
        /// <summary>
        /// اسم الدورة
        /// </summary>
        public string CourseName { get; set; }

        /// <summary>
        /// Training Place
        /// </summary>
        public string TrainingPlace { get; set; }

        /// <summary>
        /// عدد الموظفين
        /// </summary>
        public int EmployeesCount { get; set; }

        /// <summary>
        /// عدد الايام
        /// </summary>
        public int DaysCount { get; set; }

        /// <summary>
        /// اجمالي الساعات
        /// </summary>
        public int TotalHours { get; set; }



        /// <summary>
        /// تاريخ من 
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime Datafrom { get; set; }

        /// <summary>
        /// تاريخ الى 
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime DataTo { get; set; }

        /// <summary>
        /// كود الدورة
        /// </summary>
        public int CourseCode { get; set; }
    }
}
