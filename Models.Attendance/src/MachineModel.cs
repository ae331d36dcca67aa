namespace Models.Attendance
{
    /// <summary>
    /// An attendance clocking machine.
    /// </summary>
    public class MachineModel
    {
        public int MachineCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
