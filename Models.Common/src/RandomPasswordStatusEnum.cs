namespace Models.Common
{
    /// <summary>
    /// Outcomes of sending a user a new random password.
    /// </summary>
    public enum RandomPasswordStatusEnum
    {
        NotExist = 1,
        PasswordNotPreviouslySet,
        PasswordSetForAdmin,
        LoggedInPasswordChanged,
        FailedToSendResetEmail
    }
}
