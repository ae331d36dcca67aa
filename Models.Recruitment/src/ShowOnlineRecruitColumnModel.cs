/*
 * Carries a recruit column code with its English and Arabic names.
 */
namespace Models.Recruitment
{
    public class ShowOnlineRecruitColumnModel
    {
        public int RecruitColumnCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
