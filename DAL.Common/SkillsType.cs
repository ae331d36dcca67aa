namespace DAL.Common
{
    using System;

    public partial class SkillsType
    {
        public int SkillTypeCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
    }
}
