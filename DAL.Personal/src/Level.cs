namespace DAL.Personal
{
    using System;

    public partial class Level
    {
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
