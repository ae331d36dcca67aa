/*
 * Describes one setup type by an int id and English and Arabic type names.
 */
using Models.Base;

namespace Models.Common
{
    public class SetUpTypeModel
    {
        public int SetUpTypeID { get; set; }
        public string TypeEn { get; set; }
        public string TypeAr { get; set; }
    }
}
