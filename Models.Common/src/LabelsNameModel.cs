namespace Models.Common
{
    /// <summary>
    /// A labels name as the common repositories read and save it.
    /// </summary>
    public class LabelsNameModel
    {
        public string LabelKey { get; set; }
    }
}
