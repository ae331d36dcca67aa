namespace DAL.Personal
{
    using System;

    public partial class Org5
    {
        public string Org5Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
