namespace DAL.Common
{
    using System;

    public partial class TaskFile
    {
        public int TaskFileCode { get; set; }
        public int TaskCode { get; set; }
        public string FileName { get; set; }
    }
}
