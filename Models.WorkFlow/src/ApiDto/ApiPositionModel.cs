/*
 * Carries a position's code, English and Arabic names and an optional byte level code.
 */
namespace Models.WorkFlow.ApiDto
{
    public class ApiPositionModel
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte? LevelCode { get; set; }
    }
}
