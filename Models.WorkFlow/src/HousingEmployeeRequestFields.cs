/*
 * Adds a housing date, held as text and labelled from HousingEmployeeRequestRes, to the shared
 * request fields.
 */
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    public class HousingEmployeeRequestFields : RequestFields
    {
        [Display(ResourceType = typeof(HousingEmployeeRequestRes), Name = "EmployeeHousingDateLabel")]
        public string HousingDate { get; set; }
    }
}
