/*
 * Extends the shared request fields with one free-text request content, labelled through the
 * common workflow resource text.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ConslidatedPurchasesRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(WFCommonRes), Name = "RequestContentLabel")]
        public string RequestContent { get; set; }
    }
}
