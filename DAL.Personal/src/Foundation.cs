namespace DAL.Personal
{
    using System;

    public partial class Foundation
    {
        public int FoundationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
