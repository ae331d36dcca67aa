namespace DAL.Personal
{
    using System;

    public partial class Org6
    {
        public string Org6Code { get; set; }
        public int? ManagerCode { get; set; }
    }
}
