/*
 * Holds one flat row of appraisal report data with no behaviour of its own: evaluation and
 * category codes, target and actual percentages and values, English and Ar-suffixed names for
 * employees, evaluators, departments, sections, divisions, positions and locations, and the
 * evaluation period. No property is computed from another, so whoever fills a row must set each
 * related pair, such as PeriodFromDate and PeriodFromDateStr, consistently. Unset value-type
 * members keep their defaults, which are 0 for numbers and DateTime.MinValue for dates.
 */
using System;

namespace Models.Dashboard.Appraisal
{
    public class EmployeeEvaluationCategoryReport
    {
        public int EmployeeEvaluationCategoryCode { get; set; }

        public int EmployeeEvaluationCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public double TargetPercentage { get; set; }

        public double ActualPercentage { get; set; }

        public double TotalActualPercentage { get; set; }

        /// <summary>
        /// ModifiedBy and ModificationDate are the only nullable numeric and date members here, so
        /// a row with no modification can be told apart from one modified at code 0.
        /// </summary>
        public int? ModifiedBy { get; set; }

        public DateTime? ModificationDate { get; set; }

        /// <summary>
        /// This is a separate string that ModificationDate does not update. A Hijri text is set
        /// independently of the DateTime.
        /// </summary>
        public string ModificationDateHijri { get; set; }

        public string AppraisalCategoryName { get; set; }

        public string AppraisalCategoryNameAr { get; set; }

        public string EmployeeName { get; set; }

        public string EmployeeNameAr { get; set; }

        public string EvaluatorName { get; set; }

        public string EvaluatorNameAr { get; set; }

        public string ElementGroupName { get; set; }

        public string ElementName { get; set; }

        public int EmployeeCode { get; set; }

        /// <summary>
        /// Percentage is independent of TargetPercentage, ActualPercentage and
        /// TotalActualPercentage. Nothing here derives one from the others.
        /// </summary>
        public double Percentage { get; set; }

        public int EvaluationTypeCode { get; set; }

        /// <summary>
        /// DepartmentCode, SectionCode, DivisionCode and PositionCode are strings, unlike the int
        /// employee and category codes, so comparisons are by text.
        /// </summary>
        public string DepartmentCode { get; set; }

        public string Department { get; set; }

        public string DepartmentName { get; set; }

        public string DepartmentAr { get; set; }

        public string SectionCode { get; set; }
        
        public string SectionName { get; set; }
        public string SectionAr { get; set; }
        
        public string DivisionCode { get; set; }

        public string PositionCode { get; set; }
        public string Position { get; set; }
        public string PositionAr { get; set; }

        public string Arabic_Name { get; set; }
        public string Name { get; set; }

        public string CategoryArName { get; set; }

        public string CategoryEnName { get; set; }

        /// <summary>
        /// These two counts are aggregates stored on the same row type as per-employee detail.
        /// Nothing enforces that they add up to any total.
        /// </summary>
        public int EmployeeEvaluatedCount { get; set; }

        public int EmployeeNotEvaluatedCount { get; set; }

        public int? EvaluatedByEmpCode { get; set; }

        public string Comment { get; set; }

        public double ActualValue { get; set; }

        public double TargetValue { get; set; }

        public string ElementArName { get; set; }

        public string ElementEnName { get; set; }

        public string ElementGroupArName { get; set; }

        public string ElementGroupEnName { get; set; }

        public DateTime PeriodFromDate { get; set; }

        public DateTime PeriodToDate { get; set; }

        public DateTime HiringDate { get; set; }

        /// <summary>
        /// EvaluatorEn and EvaluatorAr are stored apart from EvaluatorName and EvaluatorNameAr.
        /// Setting one pair does not fill the other.
        /// </summary>
        public string EvaluatorEn { get; set; }

        public string EvaluatorAr { get; set; }

        public double AppraisalGrade { get; set; }

        public double AvrageWeightGrade { get; set; }

        /// <summary>
        /// Because this is a nullable byte, it can hold null or a value from 0 to 255.
        /// </summary>
        public byte? LocationCode { get; set; }
        /// <summary>
        /// This holds raw image bytes as a reference. Any caller holding the same array sees
        /// changes made to it.
        /// </summary>
        public byte[] ImageLogo { get; set; }

        public string locationNameAr { get; set; }
        public string locationName { get; set; }
        public string EvaluationTypeName { get; set; }

        public string EvaluationTypeNameAr { get; set; }

        /// <summary>
        /// These strings are not derived from PeriodFromDate and PeriodToDate, so their format is
        /// whatever the filler writes.
        /// </summary>
        public string PeriodFromDateStr { get; set; }

        public string PeriodToDateStr { get; set; }

        public string GroupByName { get; set; }

        public string DivisionAr { get; set; }

        public string DivisionName { get; set; }

        /// <summary>
        /// Section is typed as object, so readers must cast it to whatever type was stored.
        /// </summary>
        public object Section { get; set; }
    }
}
