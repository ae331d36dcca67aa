/*
 * Request fields for store requests: everything from RequestFields plus a free-text RequestContent
 * with a label from WFCommonRes.
 */
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class StoreRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = nameof(WFCommonRes.RequestContentLabel))]
        public string RequestContent { get; set; }
    }
}
