namespace DAL.Personal
{
    using System;

    public partial class Division
    {
        public string DivisionCode { get; set; }
        public bool Closed { get; set; }
        public int? ManagerCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? MandatoryLocation { get; set; }
        public string FatherCode { get; set; }
        public int? PersonalManagerCode { get; set; }
        public int? HRManagerCode { get; set; }
        public int? ChiefAccountantCode { get; set; }
        public int? FinancialControlerCode { get; set; }
        public int? GeneralManagerCode { get; set; }
        public int? GovernmentRelationsOfficer { get; set; }
        public int? DirectorOfHumanResourcesCode { get; set; }
        public int? AccountantCode { get; set; }
        public int? PayrollCode { get; set; }
    }
}
