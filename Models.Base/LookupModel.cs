namespace Models.Base
{
    /// <summary>
    /// An item of a lookup list.
    /// </summary>
    public class LookupModel
    {
        public int LookupCode { get; set; }

        public string LookupName { get; set; }
    }
}
