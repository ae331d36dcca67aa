namespace DAL.Common
{
    using System;

    public partial class SecurityGrouplevel
    {
        public byte LevelCode { get; set; }
        public int? SecurityGroupCode { get; set; }
    }
}
