/*
 * Pairs a track object with a cost center string.
 */
namespace Models.WorkFlow.ApiDto
{
    public class TrackAndCostCenterCustomModel
    {
        public ApiTrackModel trackNavigation { get; set; }
        public string CostCenter { get; set; }
    }


}
