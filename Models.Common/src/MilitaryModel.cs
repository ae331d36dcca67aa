/*
 * Describes one military status as a byte code with English and Arabic names.
 */
using Models.Base;

namespace Models.Common
{
    public class MilitaryModel
    {
 
        public byte MilitaryCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }
    }
}
