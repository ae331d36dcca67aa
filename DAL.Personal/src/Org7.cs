namespace DAL.Personal
{
    using System;

    public partial class Org7
    {
        public string Org7Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
