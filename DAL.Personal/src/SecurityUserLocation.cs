namespace DAL.Personal
{
    /// <summary>
    /// A location that a user may work on.
    /// </summary>
    public partial class SecurityUserLocation
    {
        public int SecurityUserCode { get; set; }
        public byte LocationCode { get; set; }
    }
}
