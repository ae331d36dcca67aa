namespace Models.Common
{
    /// <summary>
    /// The lookup tables whose codes are mapped to another system's codes.
    /// </summary>
    public enum EnumMappingTables
    {
        Jobs = 1,
        Sections,
        Nationalities,
        Cities,
        Contracts
    }
}
