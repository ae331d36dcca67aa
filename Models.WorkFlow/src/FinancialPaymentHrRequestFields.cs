/*
 * Adds English and Arabic hierarchy name fields to the shared RequestFields, labelled with the
 * division-name texts from VacationRequestRes.
 */
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    public class FinancialPaymentHrRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.DevisionNameLabel))]
        public string HirarchyName { get; set; }
        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.DevisionNameArLabel))]
        public string HirarchyNameAr { get; set; }
    }
    
    
}
