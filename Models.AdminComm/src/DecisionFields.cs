/*
 * Declares localized labels for decision fields, all read from DecisionRes. Every value is held as
 * a string, DecisionDate included, so any date formatting happens before it is assigned.
 */
using Models.AdminComm.Resources;
using Models.Base;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.AdminComm
{
    public class DecisionFields
    {
        [Display(ResourceType = typeof(DecisionRes), Name = "DecisionEncodeLabel")]
        public string DecisionEncode { get; set; }

        [Display(ResourceType = typeof(DecisionRes), Name = "DecisionTypeLabel")]
        public string DecisionType { get; set; }

        [Display(ResourceType = typeof(DecisionRes), Name = "DecisionDateLabel")]
        public string DecisionDate { get; set; }

        [Display(ResourceType = typeof(DecisionRes), Name = "SubjectLabel")]
        public string Subject { get; set; }
    }
}
