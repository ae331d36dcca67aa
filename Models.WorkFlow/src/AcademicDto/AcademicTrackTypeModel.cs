namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Track Type Model
    /// </summary>
    public class AcademicTrackTypeModel : AcademicComonModel
    {
        /// <summary>
        /// Lookup key matched by AcademicTrackModel.TrackTypeCode.
        /// </summary>
        public int? TrackTypeCode { get; set; }
    }
}
