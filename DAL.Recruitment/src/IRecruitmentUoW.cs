namespace DAL.Recruitment
{
    /// <summary>
    /// Unit of work interface
    /// </summary>
    public interface IRecruitmentUoW
    {
        /// <summary>
        /// Saves all pending changes and returns the number of rows written.
        /// </summary>
        int Commit();
    }
}
