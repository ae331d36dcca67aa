/*
 * Extends RequestFields with a PenaltyDate held as a string, labelled from PenaltyRequestRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class PenaltyRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(PenaltyRequestRes), Name = "PenaltyDateLabel")]
        public string PenaltyDate { get; set; }

    }
}
