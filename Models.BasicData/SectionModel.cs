namespace Models.BasicData
{
    /// <summary>
    /// A section of the basic data.
    /// </summary>
    public class SectionModel
    {
    }
}
