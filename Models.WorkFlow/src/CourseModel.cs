/*
 * Plain data shapes for training courses. They cover a full course record, a short code-and-name
 * item for lists, a grid row that extends the shared master request grid model with the course
 * name, and a training course request that links an optional master request to a course by code
 * and name.
 */
namespace Models.WorkFlow
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Models.Base;
    using Models.Personal;
    using Models.WorkFlow.ApiDto;

    #region Training Course Request
    public class TrainingCourseRequestModel
    {
        public int? MasterRequestCode { get; set; }
        public int CourseCode { get; set; }
        public string CourseName { get; set; }

    }

    #endregion



    #region Course
    public class CourseModel
    {
        public int CourseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CourseCategoryCode { get; set; }
        public string CourseInfo { get; set; }
        public string CourseDescription { get; set; }
        public int CourseLevel { get; set; }
        public string CourseRequirments { get; set; }
        public string CourseContents { get; set; }
        public string CoverPhotoFileName { get; set; }
        /// <summary>
        /// Nullable, unlike the other codes in this class, so a course can carry no academic year.
        /// </summary>
        public int? AcademicYearCode { get; set; }


        /// <summary>
        /// Requests for this course. No constructor initialises it, so it stays null until
        /// something sets or loads it.
        /// </summary>
        public virtual ICollection<TrainingCourseRequestModel> TrainingCourseRequestNavigation { get; set; }

    }




    /// <summary>
    /// Adds only the course name to the columns inherited from WfMasterRequestOutPutGridModel.
    /// </summary>
    public class TrainingCourseRequestGridModel : WfMasterRequestOutPutGridModel
    {

        public string CourseName { get; set; }


    }

    /// <summary>
    /// Trimmed course view with just the code and both names.
    /// </summary>
    public class CourseListModel
    {

        public int CourseCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }

    }
    #endregion


}
