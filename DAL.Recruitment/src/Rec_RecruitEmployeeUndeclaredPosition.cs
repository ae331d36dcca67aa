/*
 * Links one recruit employee to one position by their codes, flags whether the employee applied
 * for it, and exposes both linked objects.
 */
namespace DAL.Recruitment
{
    public class Rec_RecruitEmployeeUndeclaredPosition
    {
        public int RecruitEmployeeUndeclaredPositionCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string PositionCode { get; set; }
        public bool IsAppliedForJob { get; set; }
    
        public virtual Position Position { get; set; }
        public virtual Rec_RecruitEmployee Rec_RecruitEmployee { get; set; }
    }
}
