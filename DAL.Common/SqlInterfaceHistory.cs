namespace DAL.Common
{
    using System;

    public partial class SqlInterfaceHistory
    {
        public int SqlInterfaceHistoryCode { get; set; }
    }
}
