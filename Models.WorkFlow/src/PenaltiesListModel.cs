/*
 * Holds one entry of the penalty catalogue that a request's PenaltyCode points to. Amount1 to
 * Amount4 pair by number with the English and Arabic descriptions, and both the close flags and
 * the audit fields are kept. No attributes are present, so no validation applies to these values.
 */
using System;

namespace Models.WorkFlow
{
    public class PenaltiesListModel
    {
        /// <summary>
        /// A short, the same type as PenaltyCode in both request models.
        /// </summary>
        public short PenaltyCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Four optional amounts, each matched by its number to DescriptionEnglish and
        /// DescriptionArabic.
        /// </summary>
        public double? Amount1 { get; set; }
        public double? Amount2 { get; set; }
        public double? Amount3 { get; set; }
        public double? Amount4 { get; set; }
        public string DescriptionEnglish1 { get; set; }
        public string DescriptionEnglish2 { get; set; }
        public string DescriptionEnglish3 { get; set; }
        public string DescriptionEnglish4 { get; set; }
        public string DescriptionArabic1 { get; set; }
        public string DescriptionArabic2 { get; set; }
        public string DescriptionArabic3 { get; set; }
        public string DescriptionArabic4 { get; set; }
        public double? AmountValue { get; set; }
        public bool? Closed { get; set; }
        public bool? CloseModification { get; set; }
        public string ItemNumber { get; set; }
        public int? PenaltyCategoryCode { get; set; }
        public bool ShowInRequest { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public bool IsAttachmentMandatory { get; set; }
        public string PenaltiesListSerial { get; set; }
        public int? DropMonths { get; set; }
        public bool? IgnoreDelayedDays { get; set; }
        public double? YealyEvaluationPoint { get; set; }
    }
}
