/*
 * Holds one measured target of an employee within a master request. It carries the measure
 * setting, its contribution rate, target values, the recorded achievement, its status and payout,
 * and approval and waiver flags. AchievementStr turns whichever achievement form is present into
 * text.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using Models.Personal;
    using Models.WorkFlow.ApiDto;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Models.WorkFlow.Resources;
    using System;

    public class EmployeeTargetModel
    {
        public int MasterRequestCode { get; set; }
        public int? TargetRequestCode { get; set; }

        public int MeasureSettingAssignationCode { get; set; }
        public int MeasureSettingCode { get; set; }
        public string MeasureSettingName { get; set; }
        public string Description { get; set; }
        public string MeasureTypeName { get; set; }
        public int Sequence { get; set; }
        public double ContributionRate { get; set; }
        public string TargetValue { get; set; }
        public string LowerValue { get; set; }
        public string UpperValue { get; set; }

        public int HowToMeasureCode { get; set; }
        public int TargetValueTypeCode { get; set; }

        public int? AchievementNumeric { get; set; }
        /// <summary>
        /// Edit fields show the date as year-month-day with dashes.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:yyyy-MM-dd}")]
        public DateTime? AchievementDate { get; set; }
        public string Comment { get; set; }
        public string ApprovedComment { get; set; }
        /// <summary>
        /// Separate from AchievementStr, which is computed and never reads this field or
        /// AchievementDateStr.
        /// </summary>
        public string Achievement { get; set; }
        public string AchievementDateStr { get; set; }
        /// <summary>
        /// The date wins over the number. If a date is set, it returns the date part as yyyy/MM/dd
        /// whatever AchievementNumeric holds, and the slash becomes the current culture's date
        /// separator. Otherwise it returns the number's ToString, so 85 gives "85". If neither is
        /// set, it returns an empty string.
        /// </summary>
        public string AchievementStr
        {
            get
            {
                if (AchievementDate.HasValue)
                    return AchievementDate.GetValueOrDefault().Date.ToString("yyyy/MM/dd");
                else if (AchievementNumeric.HasValue)
                    return AchievementNumeric.GetValueOrDefault().ToString();
                else
                    return string.Empty;
            }
        }
        public int? AchievementStatusCode { get; set; }
        public string AchievementStatusName { get; set; }
        public double? PayOut { get; set; }


        public bool IsApproved { get; set; }
        public bool IsWaived { get; set; }
    }
}
