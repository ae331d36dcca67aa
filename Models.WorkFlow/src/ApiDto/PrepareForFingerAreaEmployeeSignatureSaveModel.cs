/*
 * Defines data shapes for finger-area employee requests. The first bundles a request, its
 * employee, comment-mandatory flags and earlier signature files for saving a signature. The output
 * grid row extends WfMasterRequestOutPutGridModel with finger-area details. The two finger-area
 * request shapes differ only in that the full model adds a fingerprint date and time and a master
 * request object.
 */
using Models.Common;
using Models.Personal;
using System;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class PrepareForFingerAreaEmployeeSignatureSaveModel
    {
        public List<MasterRequestsSignatureFileModel> PreviousMasterRequestsSignatureFiles { get; set; }

        public ApiMasterRequestsModel MasterRequest { get; set; }
        public EmployeeModel EmployeeInfoNavigations { get; set; }
        public bool SignatureRefusedCommentMandatory { get; set; }
        public bool SignatureApprovedCommentMandatory { get; set; }

    }
    /// <summary>
    /// Inherits every grid column from its base class and adds one nested object, which stays null
    /// unless set.
    /// </summary>
    public class WfFingerAreaEmployeeRequestOutPutModel : WfMasterRequestOutPutGridModel
    {
        public virtual FingerAreaEmployeeRequestOutPutModel FingerAreaEmployeeRequestNavigations { get; set; }
    }

    /// <summary>
    /// Output shape that leaves out the fingerprint timestamp and the request navigation.
    /// </summary>
    public class FingerAreaEmployeeRequestOutPutModel
    {
        public int MasterRequestCode { get; set; }
        public int FingerAreaCheckPointLogCode { get; set; }
        /// <summary>
        /// ProjectCode and UnitCode are nullable ints here, whereas
        /// ApiUpdateRequestExtraPropertyModel holds ProjectCode as int and UnitCode as string, so
        /// copying between them needs conversions.
        /// </summary>
        public int? ProjectCode { get; set; }
        public int? UnitCode { get; set; }
        public int FingerAreaCode { get; set; }
        public string PositionTaskCode { get; set; }
        public bool AddEmployeeToFingerArea { get; set; }
    }
    /// <summary>
    /// Adds the fingerprint date as a DateTime, the time as a separate string, and the master
    /// request it belongs to.
    /// </summary>
    public class FingerAreaEmployeeRequestModel
    {
        public int MasterRequestCode { get; set; }
        public int FingerAreaCheckPointLogCode { get; set; }
        public int? ProjectCode { get; set; }
        public int? UnitCode { get; set; }
        public int FingerAreaCode { get; set; }
        public string PositionTaskCode { get; set; }
        public bool AddEmployeeToFingerArea { get; set; }
        public DateTime FingerPrintDate { get; set; }
        public string FingerPrintTime { get; set; }

        public virtual MasterRequestsModel WF_MasterRequests { get; set; }
    }

}
