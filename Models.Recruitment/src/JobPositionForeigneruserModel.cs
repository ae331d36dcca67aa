/*
 * Links a ForeignerUserCode to a position and an optional branch; SerialNumber starts empty rather
 * than null.
 */
namespace Models.Recruitment
{
    public class JobPositionForeigneruserModel
    {
        public int ForeignerUserCode { get; set; }
        public string PositionCode { get; set; }
        public string SerialNumber { get; set; } = string.Empty;
        public int? BranchId { get; set; }
    }
}
