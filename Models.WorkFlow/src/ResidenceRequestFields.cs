/*
 * Adds the residence type and the request content, both as labelled strings, to the employee and
 * signatory fields inherited from RequestFields.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ResidenceRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(ResidenceRequestRes), Name = nameof(ResidenceRequestRes.ResidenceTypeLabel))]
        public string ResidenceType { get; set; }

        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestContentLabel))]
        public string RequestContent { get; set; }
    }
}
