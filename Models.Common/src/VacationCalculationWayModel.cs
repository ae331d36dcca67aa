/*
 * Pairs a byte vacation calculation code with English and Arabic names.
 */
namespace Models.Common
{
    public class VacationCalculationWayModel
    {
        public byte VacationCalcCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
