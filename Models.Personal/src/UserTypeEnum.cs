namespace Models.Personal
{
    /// <summary>
    /// The evaluator's place in the hierarchy for evaluations, numbered as the role codes
    /// (DAL.Common.EntityState) that EmployeeRepository.GetUserTypeLst returns.
    /// </summary>
    public static class UserTypeEnum
    {
        public enum UserTypes
        {
            ChildManagement = 1,
            User = 2,
            Management = 16,
            PresidentLevel = 17,
            Admin = 18,
            Employee = 40
        }
    }
}
