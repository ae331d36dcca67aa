/*
 * Adds the display values of a combined vacations request to the shared RequestFields set: start
 * and end dates in Arabic and English forms, the day count, and the vacation type name in both
 * languages. Every value is a string, the day count too, so it is formatted before it is placed
 * here. Each Display attribute takes its caption from CombinedVacationsRequestRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    /// <summary>
    /// Represents CombinedVacationsRequest Fields Model.
    /// </summary>
    public class CombinedVacationsRequestFields : RequestFields
    {
        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "FromDateArabicLabel")]
        public string FromDate { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "FromDateEnglishLabel")]
        public string FromDateEN { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "ToDateArabicLabel")]
        public string ToDate { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "ToDateEnglishLabel")]
        public string ToDateEn { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "DaysCountLabel")]
        public string DaysCount { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "VacationTypeNameLabel")]
        public string VacationTypeName { get; set; }

        [Display(ResourceType = typeof (CombinedVacationsRequestRes), Name = "VacationTypeNameLabelAr")]
        public string VacationTypeNameAr { get; set; }
    }
}
