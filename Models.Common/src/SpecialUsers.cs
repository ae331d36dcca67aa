namespace Models.Common
{
    /// <summary>
    /// Security users with a fixed code: DALTATOUser is the vendor's own user, who sees all.
    /// </summary>
    public enum SpecialUsers
    {
        DALTATOUser = 1
    }
}
