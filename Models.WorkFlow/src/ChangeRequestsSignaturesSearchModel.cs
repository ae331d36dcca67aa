/*
 * Carries the inputs of a search over request signatures. The srch-prefixed members and the
 * from/to dates are nullable, so each filter can stay unset. The remaining members hold a list of
 * signature rows plus plain values for the delegated user, the changer, the change date and the
 * request type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace Models.WorkFlow
{

#region ChangeRequestsSignaturesSearchModel
    public class ChangeRequestsSignaturesSearchModel
    {

        public int? srchRequestTypeCode { get; set; }
        public int? srchTurn { get; set; }
        public int? srchUserCode { get; set; }
        public int? srchEmployeeCode { get; set; }
        public string srchDepartmentCode { get; set; }
        public int? srchGeneralTypeCode { get; set; }
        public bool notActiveEmpsCheckBox { get; set; }
        public string country { get; set; }
        public List<ChangeRequestsSignaturesModel> lstRequestSignatures { get; set; }
        public int delegatedUserCode { get; set; }
        public int changedBy { get; set; }
        public DateTime changeDate { get; set; }
        public int requestTypecode { get; set; }

        public DateTime? srchFromDate { get; set; }
        public DateTime? srchToDate { get; set; }
    }

    #endregion


}
