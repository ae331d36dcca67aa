/*
 * Holds an employee's English and Arabic names for display, taking labels from
 * PermissionRequestRes and VacationRequestRes; it has no base class and no validation.
 */
using Models.Common;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class NewHireOnboardingChecklistFields 
    {
        [Display(ResourceType = typeof(PermissionRequestRes), Name = nameof(PermissionRequestRes.EmployeeNameLabel))]
        public string EmployeeName { get; set; }

        [Display(ResourceType = typeof(VacationRequestRes), Name = nameof(VacationRequestRes.EmployeeNameLabelAr))]
        public string EmployeeNameAr { get; set; }
    }
}
