namespace DAL.Common
{
    using System;

    public partial class ProjectContract
    {
        public int ProjectCode { get; set; }
        public byte ContractCode { get; set; }
    }
}
