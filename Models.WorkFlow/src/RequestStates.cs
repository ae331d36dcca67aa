namespace Models.WorkFlow
{
    /// <summary>
    /// Approval state of a signature step: 0 while pending (1 approved and 2 refused, see HaveAnyApproval).
    /// </summary>
    public enum ReqStatuses : byte
    {
        Pending = 0
    }

    /// <summary>
    /// Main type of a request; a new (added) request has MainType 0.
    /// </summary>
    public enum ReqTypes : byte
    {
        Add = 0
    }

    /// <summary>
    /// Main type of a request form; a new request has MainType 0.
    /// </summary>
    public enum FormMainTypeEnum : byte
    {
        New = 0
    }

    /// <summary>
    /// Department/HR approval of a request; 0 until someone acts on it.
    /// </summary>
    public enum RequestActionEnum : byte
    {
        Wait = 0
    }
}
