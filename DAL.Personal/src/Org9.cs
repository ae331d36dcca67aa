namespace DAL.Personal
{
    using System;

    public partial class Org9
    {
        public string Org9Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
