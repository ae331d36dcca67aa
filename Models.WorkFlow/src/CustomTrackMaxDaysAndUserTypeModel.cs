/*
 * Pairs one track max-days header with its list of detail rows so both travel together.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomTrackMaxDaysAndUserTypeModel
    {
        public virtual TrackMaxDaysModel WfTrackMaxDayNavigation { get; set; }

        public virtual List<TrackMaxDaysDetailModel> WfTrackMaxDaysDetailNavigation { get; set; }
    }
}
