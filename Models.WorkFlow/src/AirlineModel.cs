namespace Models.WorkFlow
{
    /// <summary>
    /// An airline a ticket is booked on.
    /// </summary>
    public class AirlineModel
    {
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
    }
}
