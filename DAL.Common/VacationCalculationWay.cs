namespace DAL.Common
{
    using System;

    public partial class VacationCalculationWay
    {
        public byte VacationCalcCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
