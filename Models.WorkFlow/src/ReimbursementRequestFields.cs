/*
 * Adds an optional member number, labelled through the reimbursement resources, to the shared
 * request fields.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ReimbursementRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(ReimbursementRequestRes), Name = "MemberNumberLabel")]
        public string MemberNumber { get; set; }
    }
}
