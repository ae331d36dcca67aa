using Models.Base;

namespace Models.WorkFlow
{
    public class ShowFileAttachmentModel
    {
        public RequestType RequestTypeCode { get; set; }
        public int LabelColumnCount { get; set; }
        public int LinkColumnCount { get; set; }
        /// <summary>
        /// Stored as double even though request codes elsewhere are integers, so any conversion has
        /// to drop the fractional part.
        /// </summary>
        public double RequestCode { get; set; }
        /// <summary>
        /// Also double, while StepNumber is int in the other models.
        /// </summary>
        public double StepNumber { get; set; }
        public string AttachementFilePath { get; set; }
        // To Make Control in Form Group Look Like A Form InGroup Other Wise It Won't
        public bool IsFormGroup { get; set; }
        public bool HideLabel { get; set; }
        public int BranchId { get; set; }

    }
}
