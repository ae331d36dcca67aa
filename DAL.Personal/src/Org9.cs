namespace DAL.Personal
{
    using System;

    public partial class Org9
    {
        public int Org9Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
