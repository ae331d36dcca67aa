/*
 * Plain carriers for workflow notifications. They cover two label-annotated row shapes for
 * pending-request summaries, a request that names a user, step and signature, and two signature
 * shapes. NotificationRequestSignatureModel holds every RequestSignature field plus ids,
 * OldUserCode, ChangedBy and ChangeDate. None of these types has logic or validation; the Display
 * attributes only supply localized captions from WFCommonRes.
 */
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System;
using System.ComponentModel.DataAnnotations;
namespace Models.WorkFlow
{
    /// <summary>
    /// Up-level rows carry the employee the request is pending on, in English and Arabic, where
    /// first-level rows carry PendingToHourCount instead.
    /// </summary>
    public class NotificationUpLevelFields
    {
        /// <summary>
        /// Counts are strings, so numeric sorting or arithmetic needs parsing first.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingCountLabel))]
        public string PendingCount { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestNameLabel))]
        public string RequestName { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestNameArLabel))]
        public string RequestNameAr { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingFromHourCountLabel))]
        public string PendingFromHourCount { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingOnEmployeeLabel))]
        public string PendingOnEmployee { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingOnEmployeeArLabel))]
        public string PendingOnEmployeeAr { get; set; }
    }
    public class NotificationFirstLevelFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingCountLabel))]
        public string PendingCount { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestNameLabel))]
        public string RequestName { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestNameArLabel))]
        public string RequestNameAr { get; set; }
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingFromHourCountLabel))]
        public string PendingFromHourCount { get; set; }
        /// <summary>
        /// Only first-level rows carry this value next to PendingFromHourCount.
        /// </summary>
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.PendingToHourCountLabel))]
        public string PendingToHourCount { get; set; }

    }

    public class NotificationRequestModel
    {
        public int UserId { get; set; }
        public int StepNumber { get; set; }
        /// <summary>
        /// RequestId is nullable here but not in NotificationRequestSignatureModel, and SignatureId
        /// is long here but int there. Copying from this class to that one therefore needs a null
        /// check and an explicit narrowing cast.
        /// </summary>
        public long? RequestId { get; set; }
        public int RequestTypeId { get; set; }
        public long SignatureId { get; set; }

        public DateTime? LastSignatureDate { get; set; }
    }

    public class RequestSignature
    {
        /// <summary>
        /// Approved is a byte rather than a bool, so it can hold more than two values.
        /// </summary>
        public byte Approved { get; set; }
        public DateTime? SignatureDate { get; set; }
        /// <summary>
        /// SignatureTime and SignatureDateHijri are strings kept beside SignatureDate, and nothing
        /// here keeps the three consistent.
        /// </summary>
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
    }

    public class NotificationRequestSignatureModel
    {
        public int SignatureId { get; set; }
        public long RequestId { get; set; }
        public int StepNumber { get; set; }
        public int UserId { get; set; }
        public byte Approved { get; set; }
        public DateTime? SignatureDate { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public int? Turn { get; set; }
        public string SignatureDateHijri { get; set; }
        /// <summary>
        /// All three are nullable, so a signature row may leave them empty.
        /// </summary>
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
    }
}
