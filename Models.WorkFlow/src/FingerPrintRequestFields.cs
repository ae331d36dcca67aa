/*
 * Adds one string request time to the shared RequestFields members, labeled from
 * FingerPrintRequestRes.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class FingerPrintRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(FingerPrintRequestRes), Name = "RequestTimeLabel")]
        public string RequestTime { get; set; }

    }
}
