namespace Models.WorkFlow.AcademicDto
{
    /// <summary>
    /// Academic Scopus Category Model
    /// </summary>
    public class AcademicScopusCategoryModel : AcademicComonModel
    {
        /// <summary>
        /// Lookup key matched by AcademicPublicationModel.ScopusCategoryCode.
        /// </summary>
        public int? ScopusCategoryCode { get; set; }
    }
}
