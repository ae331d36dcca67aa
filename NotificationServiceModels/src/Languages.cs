namespace NotificationServiceModels
{
    /// <summary>
    /// The language a repository answers in: Arabic_Name for Arabic, Name otherwise.
    /// </summary>
    public enum Languages
    {
        Arabic = 1,
        English = 2
    }
}
