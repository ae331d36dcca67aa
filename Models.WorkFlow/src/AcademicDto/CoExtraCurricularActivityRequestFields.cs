/*
 * Extends RequestFields with the fields of a co- or extra-curricular activity request: logistics
 * and semester text in Arabic and English forms, plus budget, contact hours and student count.
 * Only display labels from CoExtraCurricularActivityRequestRes are attached. None of these members
 * is required or range-checked by validation in this class.
 */
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Co-Extra Curricular Activity Request Fields
    /// </summary>
    public class CoExtraCurricularActivityRequestFields : RequestFields
    {
        /// <summary>
        /// Each text comes as an Ar and En pair stored separately, and nothing copies one into the
        /// other or checks one against the other.
        /// </summary>
        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.LogisticArLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public string LogisticAr { get; set; }

        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.LogisticEnLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public string LogisticEn { get; set; }

        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.SemesterArLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public string SemesterAr { get; set; }

        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.SemesterEnLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public string SemesterEn { get; set; }

        /// <summary>
        /// Nullable integers with no range attribute, so null, zero and negative values all pass
        /// validation here.
        /// </summary>
        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.DirectBudgetLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public int? DirectBudget { get; set; }

        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.TotalContactHoursLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public int? TotalContactHours { get; set; }

        [Display(Name = nameof(AcademicResources.CoExtraCurricularActivityRequestRes.StudentsCountLabel), ResourceType = typeof(AcademicResources.CoExtraCurricularActivityRequestRes))]
        public int? StudentsCount { get; set; }

    }
}
