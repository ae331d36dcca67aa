namespace Models.Common
{
    /// <summary>
    /// A subtitle entry of an orientation file.
    /// </summary>
    public class OrientationsFilesSubtitleModel
    {
    }
}
