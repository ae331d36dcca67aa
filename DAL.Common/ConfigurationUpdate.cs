namespace DAL.Common
{
    using System;

    public partial class ConfigurationUpdate
    {
        public int ID { get; set; }
        public int UpdateNumber { get; set; }
        public DateTime? UpdateDate { get; set; }
    }
}
