namespace Models.Base
{
    /// <summary>
    /// How the items of a drop-down list are written: name only, code, name and code, the Arabic name,
    /// or the employee's details.
    /// </summary>
    public enum DropDownTextKinds
    {
        NameOnly,
        Code,
        NameAndCode,
        Arabic,
        OnlyLabel = NameOnly,
        employeedetails
    }
}
