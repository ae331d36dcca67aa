namespace DAL.Personal
{
    using System;

    public partial class Org8
    {
        public string Org8Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
