/*
 * Carries a division's code, names and optional closed flag, plus one nullable integer code for
 * each role, such as manager, HR manager, chief accountant, general manager and the two accounts
 * payable holders.
 */
namespace Models.WorkFlow.ApiDto
{
    public class ApiDivisionModel
    {



        public string DivisionCode { get; set; }

        public string Name { get; set; }

        public string ArabicName { get; set; }

        public bool? Closed { get; set; }

        /// <summary>
        /// These codes are nullable, so a role with no holder reads as null rather than 0.
        /// </summary>
        public int? MandatoryLocation { get; set; }

        public int? ManagerCode { get; set; }

        public int? PersonalManagerCode { get; set; }

        public int? HrmanagerCode { get; set; }

        public int? ChiefAccountantCode { get; set; }

        public int? FinancialControlerCode { get; set; }

        public int? GeneralManagerCode { get; set; }

        public int? GovernmentRelationsOfficer { get; set; }

        public int? DirectorOfHumanResourcesCode { get; set; }

        public int? AccountsPayable1Code { get; set; }

        public int? AccountsPayable2Code { get; set; }
    }
}
