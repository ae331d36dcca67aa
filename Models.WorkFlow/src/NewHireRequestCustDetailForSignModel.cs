/*
 * Holds the step number, whether the track is ordered, and whether refusing or approving a
 * signature needs a comment.
 */
using Models.Personal;

namespace Models.WorkFlow
{
    public class NewHireRequestCustDetailForSignModel
    {
        public int StepNumber { get; set; }
        public bool TrackIsOrdered { get; set; }
        public bool SignatureRefusedComentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }
    }
}
