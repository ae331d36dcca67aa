namespace DAL.Common
{
    using System;

    public partial class ProjectContract
    {
        public int ProjectCode { get; set; }
        public int? ContractCode { get; set; }
    }
}
