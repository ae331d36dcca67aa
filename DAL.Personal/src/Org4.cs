namespace DAL.Personal
{
    using System;

    public partial class Org4
    {
        public string Org4Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
