namespace Models.Common
{
    /// <summary>
    /// A division of the organisation.
    /// </summary>
    public class DivisionModel
    {
        public string DivisionCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
