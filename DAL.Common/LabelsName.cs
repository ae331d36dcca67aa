namespace DAL.Common
{
    using System;

    public partial class LabelsName
    {
        public int LabelsNameCode { get; set; }
        public string LabelKey { get; set; }
    }
}
