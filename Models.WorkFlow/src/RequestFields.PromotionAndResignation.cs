/*
 * Two RequestFields subclasses each add one date kept as a string, labeled from their own resource
 * class: PromotionRequestRes for promotions and ResignationRequestRes for resignations.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    public class PromotionRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(PromotionRequestRes), Name = "PromotionDateLabel")]
        public string PromotionDate { set; get; }
    }

    public class ResignationRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(ResignationRequestRes), Name = "ResignationDateLabel")]
        public string ResignationDate { set; get; }
    }
}
