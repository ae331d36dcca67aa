/*
 * Represents one approval step on a master request: who signs, at which step, with what status,
 * comment and time. CreateFactory makes an empty signature tied to a request, and
 * SetFactorBeforeSaveSig stamps the signer, time and Turn before the signature is saved. The
 * display properties read the loaded user and parent request, and fall back to empty strings or
 * the current time when these are missing.
 */
using System;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow.ClientRequestsDto
{
    public class ApiClientMasterRequestsSignatureModel
    {
        public int MasterRequestSignatureCode { get; set; }
        public int MasterRequestCode { get; set; }
        public int UserCode { get; set; }
        public int StepNumber { get; set; }
        public byte Approved { get; set; }
        public DateTime? SignatureDate { get; set; }
        public string SignatureDateHijri { get; set; }
        public string SignatureTime { get; set; }
        public string SignatureComment { get; set; }
        public string SignatureCommentInverse { get; set; }     
        /// <summary>
        /// Turn 0 together with a Pending status marks the signature whose approver is currently
        /// awaited; the master request's pending-user properties look for exactly this pair.
        /// </summary>
        public int? Turn { get; set; }
        public int? OldUserCode { get; set; }
        public int? ChangedBy { get; set; }
        public DateTime? ChangeDate { get; set; }
        public int? UserTypeCode { get; set; }      
        public int BranchCode { get; set; }
        /// <summary>
        /// Name of the signing user from UserCodeNavigation; empty when that user is not loaded.
        /// </summary>
        public string CreatedByUser
        {
            get => UserCodeNavigation != null ? UserCodeNavigation.Name : String.Empty;
        }
        public string CreatedByUserAr => UserCodeNavigation != null ? UserCodeNavigation.Arabic_Name : String.Empty;
        public static ApiClientMasterRequestsSignatureModel CreateFactory(int id, int requestId)
        {
            return new ApiClientMasterRequestsSignatureModel
            {
                MasterRequestSignatureCode = id,
                MasterRequestCode = requestId
            };
        }

        /// <summary>
        /// Records the signature at the client's time, with SignatureTime in 24-hour form such as
        /// 14:05:09. Setting Turn to 1 takes this row out of the Turn 0 pending lookup.
        /// </summary>
        public void SetFactorBeforeSaveSig(DateTime clientDateTime, string dateHijri, int currentUserCode, int requestType)
        {
            SignatureDate = clientDateTime;
            SignatureTime = clientDateTime.ToString("HH:mm:ss");
            SignatureDateHijri = dateHijri;
            UserCode = currentUserCode;
            Turn = 1;
            RequestTypeCode = requestType;
        }
        public virtual ApiClientMasterRequestsModel MasterRequestCodeNavigation { get; set; }
        public virtual ApiSecurityUserModel UserCodeNavigation { get; set; }
        public virtual ApiRequestStatusModel  WfRequestStatus { get; set; }
        public virtual ApiBranchModel BranchCodeNavigation { get; set; }

        public string ApprovalName { get; set; }
        public int RequestTypeCode { get; set; }
        /// <summary>
        /// Falls back to DateTime.Now when the parent request or its RequestDate is missing, so the
        /// value can change between reads.
        /// </summary>
        public DateTime MasterRequestDate => MasterRequestCodeNavigation != null && MasterRequestCodeNavigation.RequestDate != null ? MasterRequestCodeNavigation.RequestDate.GetValueOrDefault() : DateTime.Now;
        public DateTime MasterCreationDate => MasterRequestCodeNavigation != null ? MasterRequestCodeNavigation.CreationDate : DateTime.Now;
        /// <summary>
        /// Formats as "login - name", for example "jdoe - John Doe". The name comes from the
        /// employee when the request type's DisplayUserName is 0 and the user has a linked
        /// employee, otherwise from the user.
        /// </summary>
        public string UserName => UserCodeNavigation != null ? (MasterRequestCodeNavigation!= null && MasterRequestCodeNavigation.RequestTypeCodeNavigation!= null && MasterRequestCodeNavigation.RequestTypeCodeNavigation.DisplayUserName==0 && UserCodeNavigation.EmployeeCodeNavigation != null ? UserCodeNavigation.UserName +" - "+ UserCodeNavigation.EmployeeCodeNavigation.Name  : UserCodeNavigation.UserName + " - " + UserCodeNavigation.Name) : String.Empty;
        /// <summary>
        /// Same selection rule as UserName, using the Arabic names.
        /// </summary>
        public string UserNameAr => UserCodeNavigation != null ? (MasterRequestCodeNavigation != null && MasterRequestCodeNavigation.RequestTypeCodeNavigation != null && MasterRequestCodeNavigation.RequestTypeCodeNavigation.DisplayUserName == 0 && UserCodeNavigation.EmployeeCodeNavigation != null ? UserCodeNavigation.UserName + " - " + UserCodeNavigation.EmployeeCodeNavigation.Arabic_Name : UserCodeNavigation.UserName + " - " + UserCodeNavigation.Arabic_Name): String.Empty;
    }
}
