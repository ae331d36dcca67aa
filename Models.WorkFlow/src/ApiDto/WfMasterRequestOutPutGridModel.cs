/*
 * Flat grid row for master requests. It repeats the scalar fields of ApiMasterRequestsModel but
 * holds names as ready-made strings. HaveAnyApproval is stored here instead of being computed from
 * signatures, so CanTakeAction depends only on values that were assigned.
 */
using System;
using Models.Personal;

namespace Models.WorkFlow.ApiDto
{
    public class WfMasterRequestOutPutGridModel
    {
        #region Basic Property
        public int? MasterRequestCode { get; set; }
        public int? MasterRequestNo { get; set; }
        public int RequestTypeCode { get; set; }
        public int TrackCode { get; set; }
        public string TrackName { get; set; }
        public DateTime? RequestDate { get; set; }
        public string RequestDateHijri { get; set; }
        public byte MainType { get; set; }
        public byte DepartmentApproval { get; set; }
        public string Notes { get; set; }
        public bool? Canceled { get; set; }
        public int? CancelRequestNumber { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public int? EmployeeCode { get; set; }
        public string FileName { get; set; }
        public string Filebase64 { get; set; }
        public bool IsFromMobile { get; set; }
        public bool IsApplyDuplicate { get; set; }
        public bool IsEdit { get; set; }
        public bool HaveAnyApproval { get; set; }
        /// <summary>
        /// True only when IsEdit is true and HaveAnyApproval is false. For example, IsEdit true
        /// with HaveAnyApproval true gives false.
        /// </summary>
        public bool CanTakeAction => IsEdit && !HaveAnyApproval;
        public string CostCenter { get; set; }
        public string AddByName { get; set; }
        public string EmployeeName { get; set; }
        public string DepartmentApprovalName { get; set; }
        public string PositionName { get; set; }
        public string SectionName { get; set; }
        public string DepartmentName { get; set; }
        public string UserPendingName { get; set; }
        public string CreatedByUser { get; set; }
        public bool TrackCanceledExist { get; set; }
        public int? HrstatusCode { get; set; }
        /// <summary>
        /// This is Models.Personal.EmployeeModel, the same type as EmployeeInfo in
        /// ApiMasterRequestsModel.
        /// </summary>
        public EmployeeModel EmployeeInfo { get; set; }
        #endregion
    }
}
