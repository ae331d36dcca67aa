/*
 * Holds one enrolled user's details on a numbered machine, keeping the enroll number, template
 * data and password as strings and the enabled state as a bool.
 */
namespace Models.Personal
{
    public class UserInfoModel
    {
        public int MachineNumber { get; set; }
        public string EnrollNumber { get; set; }
        public string Name { get; set; }
        public int FingerIndex { get; set; }
        public string TmpData { get; set; }
        public int Privelage { get; set; }
        public string Password { get; set; }
        public bool Enabled { get; set; }
        public string iFlag { get; set; }
    }
}
