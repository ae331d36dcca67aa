namespace DAL.Personal
{
    /// <summary>
    /// A request type that a delegation covers.
    /// </summary>
    public partial class Emp_DelegationDetail
    {
        public int DelegationDetailId { get; set; }
        public int DelegationId { get; set; }
        public int? DelegationTypeId { get; set; }

        public virtual Emp_Delegation Emp_Delegation { get; set; }
    }
}
