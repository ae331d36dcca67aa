namespace Models.Personal
{
    /// <summary>
    /// Codes of the UserTypes table that the code names (SecurityUser.UserTypeCode).
    /// </summary>
    public static class UserTypes
    {
        public const int HrManger = 5;
    }
}
