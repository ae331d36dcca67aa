/*
 * Gathers optional extra fields for several request kinds into one object. Property names carry
 * the request kind as a prefix (vehicle, renew contract, new job, housing, social care, transfer).
 * Finger-area fields and nested objects for timesheet details, monthly effect and health
 * certificate are added on top.
 */
using System;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ApiUpdateRequestExtraPropertyModel
    {
        public double? VehicleRequestVehicleCost { get; set; }
        public byte? RenewContractRequestRenewContractCode { get; set; }
        public DateTime? RenewContractRequestRenewContractFromDate { get; set; }
        public DateTime? RenewContractRequestRenewContractToDate { get; set; }
        public string NewJobRequestSectionCode { get; set; }
        public string HousingEmployeeRequestBuildingCode { get; set; }
        public string HousingEmployeeRequestRoomStaffTypeCode { get; set; }
        public string HousingEmployeeRequestRoomNumber { get; set; }
        public float? SocialCareRequestCost { get; set; }
        public string TransferRequestCostCenter { get; set; }
        /// <summary>
        /// ProjectCode is a non-nullable int, so an unset value arrives as 0. UnitCode and
        /// PositionTaskCode are strings and stay null when unset.
        /// </summary>
        public int ProjectCode { get; set; }
        public string UnitCode { get; set; }
        public string PositionTaskCode { get; set; }
        public bool AddEmployeeToFingerArea { get; set; }
        /// <summary>
        /// These nested parts default to null, and nothing here creates them.
        /// </summary>
        public List<ApiUpdateTimeSheetRequestDetailReqPropertyModel> TimeSheetRequestDetailReqProperty { get; set; }
        public ApiUpdateMonthlyEffectReqPropertyModel UpdateMonthlyEffectReqProperty { get; set; }
        public ApiUpdateHealthCertificateRequestPropertyModel UpdateHealthCertificateRequestProperty { get; set; }

    }



}
