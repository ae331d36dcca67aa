/*
 * Models a scholarship request keyed by MasterRequestCode, covering faculty, program, year,
 * scholarship type and optional relative details. Labels and messages come from WFCommonRes. Four
 * navigation properties expose the master request, the scholarship type, and the academic program
 * and school title types behind the codes. It carries no table attributes.
 */
namespace Models.WorkFlow
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using Models.WorkFlow.Resources;  
    using Models.WorkFlow.AcademicDto;
    using Models.WorkFlow.ApiDto;
    
  

    public class ScholarshipRequestModel
    {
        public int MasterRequestCode { get; set; }

        /// <summary>
        /// Nullable so that Required can reject a missing faculty: null fails and any code passes.
        /// The program code below works the same way.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.FacultyLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = (nameof(WFCommonRes.FacultyRequired)))]
        public int? SchoolTitleTypeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ProgramLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.ProgramRequired))]
        public int? ProgramTitleTypeCode { get; set; }

        /// <summary>
        /// Year and scholarship type are plain ints, so they always hold a number, and zero is
        /// their default when unset.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.YearLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.YearRequired))]
        public int Year { get; set; }


        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.ScholarshipTypeLabel))]
        [Required(ErrorMessageResourceType = typeof(WFCommonRes), ErrorMessageResourceName = nameof(WFCommonRes.ScholarshipTypeRequired))]
        public int ScholarshipTypeCode { get; set; }

        /// <summary>
        /// Relative type and relative name have no Required rule and may stay empty.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RelativeTypeLabel))]
        public int? RelativeTypeCode { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RelativeNameLabel))]
        public string RelativeName { get; set; }


        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ScholarshipTypeModel ScholarshipTypeCodeNavigation { get; set; }
        public virtual AcademicProgramTitleTypeModel ProgramTitleTypeCodeNavigation { get; set; }
        public virtual AcademicSchoolTitleTypeModel SchoolTitleTypeCodeNavigation { get; set; }

    }


}
