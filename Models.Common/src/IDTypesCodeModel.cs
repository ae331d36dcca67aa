/*
 * Pairs a byte ID type code with its English and Arabic names.
 */
namespace Models.Common
{
    public class IDTypesCodeModel
    {
        public byte IDTypeCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
