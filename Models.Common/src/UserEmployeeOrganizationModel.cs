namespace Models.Common
{
    /// <summary>
    /// An user employee organization as the common repositories read and save it.
    /// </summary>
    public class UserEmployeeOrganizationModel
    {
        public int EmployeeCode { get; set; }

        public int Status { get; set; }
    }
}
