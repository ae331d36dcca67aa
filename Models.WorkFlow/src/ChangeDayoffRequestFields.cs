/*
 * Extends the shared request fields with a request time, labelled from the fingerprint-request
 * resources.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;


namespace Models.WorkFlow
{
    public class ChangeDayoffRequestFields :RequestFields
    {
        [Display(Name = "RequestTimeLabel", ResourceType = typeof(FingerPrintRequestRes))]
        public string RequestTime { get; set; }
    }
}
