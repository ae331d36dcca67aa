/*
 * Describes a postgraduate supervision request. Institute, thesis type and supervision status are
 * required codes, while student, programme, dates and thesis details are optional. Publications
 * tied to the request can travel in two forms: a plain list of codes or a list of link records.
 * Lookup records ride along in virtual navigation properties beside each code. Nothing in the
 * class fills one list from the other or keeps a navigation property in step with its code.
 */
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// The class is responsible for define the post graduates supervision request model
    /// </summary>
    public class AcademicPgSupervisionModel
    {
        /// <summary>
        /// Non-nullable, so it defaults to 0 when not set and a Required attribute would add
        /// nothing; a value of 0 is not rejected here.
        /// </summary>
        public int MasterRequestCode { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.InstituteLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PgsupervisionRequestRes.InstituteRequired), ErrorMessageResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public int? InstituteCode { get; set; }

        /// <summary>
        /// StudentID and StudentName are plain optional strings, and no attribute limits their
        /// length or format.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.StudentIDLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public string StudentID { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.StudentNameLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public string StudentName { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.SchoolTitleLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public int? SchoolTitleTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.ProgramTitleLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public int? ProgramTitleTypeCode { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.ThesisTypeLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PgsupervisionRequestRes.ThesisTypeRequired), ErrorMessageResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public int? ThesisTypeCode { get; set; }

        /// <summary>
        /// The display format renders a date such as 5 March 2024 as 2024-03-05.
        /// ApplyFormatInEditMode applies the same pattern to edit fields, which matches the value
        /// form an HTML date input expects.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.RegistrationDateLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? RegistrationDate { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.PGSupervisionStatusLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        [Required(ErrorMessageResourceName = nameof(AcademicResources.PgsupervisionRequestRes.PGSupervisionStatusRequired), ErrorMessageResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public int? PGSupervisionStatusCode { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.DefenseDateLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime? DefenseDate { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.CoSupervisorsLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public string CoSupervisors { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.ThesisTitleLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public string ThesisTitle { get; set; }

        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.UploadThesisLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public string UploadThesis { get; set; }

        /// <summary>
        /// Codes of the publications chosen for this request. The list is not initialised, so it
        /// stays null until bound or set, and callers must check for null before adding or
        /// iterating.
        /// </summary>
        public List<int> PublicationRequestList { get; set; }

        public virtual AcademicInstituteModel InstituteCodeNavigation { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        public virtual AcademicPGSupervisionStatusModel PgsupervisionStatusCodeNavigation { get; set; }

        /// <summary>
        /// Link records for the same relation in a richer form, each carrying a publication code
        /// plus the supervision and master request codes. This list is also null until assigned and
        /// is not derived from PublicationRequestList.
        /// </summary>
        [Display(Name = nameof(AcademicResources.PgsupervisionRequestRes.PublicationsLabel), ResourceType = typeof(AcademicResources.PgsupervisionRequestRes))]
        public List<AcademicPgsupervisionPublicationModel> PgsupervisionPublications { get; set; }

        public virtual AcademicThesisTypeModel ThesisTypeCodeNavigation { get; set; }

        public virtual AcademicProgramTitleTypeModel ProgramTitleTypeCodeNavigation { get; set; }

        public virtual AcademicSchoolTitleTypeModel SchoolTitleTypeCodeNavigation { get; set; }
    }
}
