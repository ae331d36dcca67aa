/*
 * Describes one marital status with a byte code, names, an optional family burden figure and a
 * WDName text.
 */
using Models.Base;

namespace Models.Common
{
    public class MaritalStatusModel
    {
        public byte MaritalCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public System.Nullable<double> FamilyBurden { get; set; }
        public string WDName { get; set; }

    }
}
