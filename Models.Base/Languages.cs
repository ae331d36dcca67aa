namespace Models.Base
{
    /// <summary>
    /// The user's language; repositories show Arabic_Name for Arabic and Name otherwise.
    /// </summary>
    public enum Languages
    {
        Arabic = 1,
        English = 2
    }
}
