namespace DAL.Personal
{
    /// <summary>
    /// An attendance clocking machine.
    /// </summary>
    public partial class Machine
    {
        public int MachineCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
