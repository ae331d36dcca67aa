namespace Models.Common
{
    /// <summary>
    /// Enumerations shared by the parts. UserType holds the approver role codes (SecurityUser.UserTypeCode):
    /// the same numbers as DAL.Common.EntityState, the roles above Administrator being defined as data (UserTypes table).
    /// </summary>
    public static class BaseEnum
    {
        public enum UserType
        {
            Manager = 1,
            TMK = 10,
            HRDTMK = 11,
            HRLEVEL2 = 12,
            HR = 13,
            Timekeeper = 15,
            Supervisor = 16,
            Director = 17,
            LM = 18,
            PM = 23,
            HRM = 24,
            ChiefAccountant = 25,
            FinancialControler = 26,
            Advisor = 27,
            GRO = 28,
            DHR = 29,
            FinancialAccountant = 38,
            Assistant_Supervisor = 41,
            Administrator = 50
        }
    }
}
