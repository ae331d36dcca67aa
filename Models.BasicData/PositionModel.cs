namespace Models.BasicData
{
    /// <summary>
    /// A position of the basic data.
    /// </summary>
    public class PositionModel
    {
    }
}
