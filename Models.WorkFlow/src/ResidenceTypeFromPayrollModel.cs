/*
 * Holds a residence type with a nullable code and English and Arabic names.
 */
namespace Models.WorkFlow
{
    #region ResidenceTypeFromPayrollModel
    public class ResidenceTypeFromPayrollModel
    {
        public int? ResidenceCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }

    #endregion
}
