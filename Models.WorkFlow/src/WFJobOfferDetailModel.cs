namespace Models.WorkFlow
{
    /// <summary>
    /// One detail line of a job-offer request.
    /// </summary>
    public class WFJobOfferDetailModel
    {
    }
}
