/*
 * Pairs one complete track with a list of track details; both references start null.
 */
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public class CustomWfTrackAndUserTypeModel
    {


        public virtual ApiCompleteTrackModel TrackNavigation { get; set; }
        public virtual List<TrackDetailModel> usertTypeNavigation { get; set; }


    }
}
