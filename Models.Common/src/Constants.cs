namespace Models.Common
{
    /// <summary>
    /// Numbers the report helpers name.
    /// </summary>
    public static class Constants
    {
        public const int Zero = 0;

        public const int One = 1;
    }
}
