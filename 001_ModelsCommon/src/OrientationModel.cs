namespace Models.Common
{
    /// <summary>
    /// An orientation programme that employees attend and that files are attached to.
    /// </summary>
    public class OrientationModel
    {
    }
}
