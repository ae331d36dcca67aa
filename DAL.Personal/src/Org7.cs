namespace DAL.Personal
{
    using System;

    public partial class Org7
    {
        public int Org7Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
