namespace Models.Base
{
    /// <summary>
    /// An item of a lookup list.
    /// </summary>
    public class LookupModel
    {
    }
}
