/*
 * Holds one co-extracurricular activity request: its year, semester and dates, type and title,
 * contact hours, student count, budget, logistics and location, tied to a master request. Each
 * code pairs with a navigation property for the related model, and outcome records sit in a list.
 * Only four fields carry Required, with labels and messages read from resource classes.
 */
using Models.WorkFlow.AcademicResources;
using Models.WorkFlow.ApiDto;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow.AcademicDto
{
    public class AcademicCoExtraCurricularActivityModel
    {
        public Nullable<int> MasterRequestCode { get; set; }

        /// <summary>
        /// Year is a non-nullable int that defaults to 0, and RequiredAttribute rejects only null,
        /// so an unset year reaches validation as 0 and passes; SemesterCode and LogisticCode
        /// behave the same.
        /// </summary>
        [Display(Name = "YearLabel", ResourceType = typeof(CoExtraCurricularActivityRequestRes))]
        [Required(ErrorMessageResourceType = typeof(CoExtraCurricularActivityRequestRes), ErrorMessageResourceName = "YearRequired")]
        public int Year { get; set; }

        [Display(Name = "SemesterCodeLabel", ResourceType = typeof(CoExtraCurricularActivityRequestRes))]
        [Required(ErrorMessageResourceType = typeof(CoExtraCurricularActivityRequestRes), ErrorMessageResourceName = "SemesterCodeRequired")]
        public int SemesterCode { get; set; }

        /// <summary>
        /// Being Nullable&lt;int&gt;, this one does fail Required when left null, giving the
        /// CurricularActivityTypeCodeRequired message.
        /// </summary>
        [Display(Name = "CurricularActivityTypeCodeLabel", ResourceType = typeof(CoExtraCurricularActivityRequestRes))]
        [Required(ErrorMessageResourceType = typeof(CoExtraCurricularActivityRequestRes), ErrorMessageResourceName = "CurricularActivityTypeCodeRequired")]
        public Nullable<int> CurricularActivityTypeCode { get; set; }

        public string ActivityTitle { get; set; }

        [Display(Name = "StartDateLabel", ResourceType = typeof(ScientificActivityRequestRes))]
        public Nullable<DateTime> StartDate { get; set; }

        [Display(Name = "EndDateLabel", ResourceType = typeof(AcademicCommitteeRes))]
        public Nullable<DateTime> EndDate { get; set; }

        public Nullable<int> TotalContactHours { get; set; }
       
        public Nullable<int> StudentsCount { get; set; }

        public Nullable<int> DirectBudget { get; set; }

        /// <summary>
        /// Location can be a code, an on-campus code or free text; no attribute requires any of
        /// them or stops several being set.
        /// </summary>
        public Nullable<int> CoExtraCurricularLocationCode { get; set; }

        public Nullable<int> OnCampusLocationCode { get; set; }

        public string OutCampusLocation { get; set; }

        [Display(Name = "LogisticCodeLabel", ResourceType = typeof(CoExtraCurricularActivityRequestRes))]
        [Required(ErrorMessageResourceType = typeof(CoExtraCurricularActivityRequestRes), ErrorMessageResourceName = "LogisticCodeRequired")]
        public int LogisticCode { get; set; } 

        public virtual AcademicLogisticModel LogisticCodeNavigation { get; set; }

        public virtual AcademicSemesterModel SemesterCodeNavigation { get; set; }

        public virtual AcademicCoExtraCurricularLocationModel CoExtraCurricularLocationCodeNavigation { get; set; }

        public virtual AcademicCurricularActivityTypeModel CurricularActivityTypeCodeNavigation { get; set; }

        public virtual AcademicOnCampusLocationModel OnCampusLocationCodeNavigation { get; set; }

        /// <summary>
        /// The list has no initializer, so it stays null until assigned rather than starting empty.
        /// </summary>
        public virtual List<AcademicCoExtraCurricularActivitiesOutComeTypeModel> CoExtraCurricularActivitiesOutComeTypes { get; set; }

        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
}
