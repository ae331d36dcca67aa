namespace Models.Base
{
    /// <summary>
    /// How the items of a drop-down list are written: name only, code, name and code, or the Arabic name.
    /// </summary>
    public enum DropDownTextKinds
    {
        NameOnly,
        Code,
        NameAndCode,
        Arabic,
        OnlyLabel = NameOnly
    }
}
