namespace Models.Personal
{
    public class EmpDelegationDetailModel
    {
        public int DelegationDetailId { get; set; }
        public int DelegationId { get; set; }
        public int? DelegationTypeId { get; set; }
        public string RequestTypeName { get; set; }
        public bool Ischecked { get; set; }
    }
}
