namespace DAL.Personal
{
    using System;

    public partial class Establishment
    {
        public int EstablishmentCode { get; set; }
        public int? FoundationCode { get; set; }
    }
}
