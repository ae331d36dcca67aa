namespace BLL.Recruitment
{
    /// <summary>
    /// What every recruitment service of a model offers: the result of its last write.
    /// </summary>
    public interface IRecruitmentService<TEntity> where TEntity : class
    {
        int OperationResult { get; set; }
    }
}
