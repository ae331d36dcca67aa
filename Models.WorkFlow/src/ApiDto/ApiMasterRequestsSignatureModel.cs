/*
 * Represents one approval signature on a master request. CreateFactory sets its two ids, and
 * SetFactorBeforeSaveSig then stamps the date, time, user and request type before saving. Computed
 * read-only properties build display names, status text and dates from the attached user, status
 * and request objects. Most of them fall back to an empty string or the current time when those
 * objects are missing, so they do not throw. The mobile section adds branch names and work-item
 * flags that nothing in this class sets.
 */
using System;
using System.Collections.Generic;

namespace Models.WorkFlow.ApiDto
{
    public class ApiMasterRequestsSignatureModel
    {
        #region factory
        /// <summary>
        /// Builds a signature with only its own code and its request code set. Every other field
        /// keeps its default (Approved 0, StepNumber 0, Turn null, lists null) until
        /// SetFactorBeforeSaveSig or the caller fills it.
        /// </summary>
        public static ApiMasterRequestsSignatureModel CreateFactory(int id, int requestId)
        {
            return new ApiMasterRequestsSignatureModel
            {
                MasterRequestSignatureCode = id,
                MasterRequestCode = requestId
            };
        }
        /// <summary>
        /// Stamps the signature from one client timestamp, so the date and time come from the same
        /// instant. SignatureDate gets the full value and SignatureTime gets its 24-hour clock
        /// part, e.g. 14:05:09 for 2:05:09 PM. In a custom format ':' is the culture's time
        /// separator, so the text follows the current culture. The Hijri date is stored as given
        /// and is not checked against the Gregorian one.
        /// </summary>
        public void SetFactorBeforeSaveSig(DateTime clientDateTime,string dateHijri,int currentUserCode,int requestType)
        {
            SignatureDate = clientDateTime;
            SignatureTime = clientDateTime.ToString("HH:mm:ss");
            SignatureDateHijri = dateHijri;
            UserCode = currentUserCode;
            // Turn is set back to 1 whatever value it held before.
            Turn = 1;
            RequestTypeCode = requestType;

        }
        #endregion
        #region Properties
        #region Computed Properties
        /// <summary>
        /// Gives the signing user's English name, or an empty string when the user object was not
        /// loaded.
        /// </summary>
        public string CreatedByUser
        {
            get
            {
                if (UserCodeNavigation != null)
                {
                    return UserCodeNavigation.Name;
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Gives the Arabic counterpart of CreatedByUser, reading Arabic_Name, with the same
        /// empty-string fallback.
        /// </summary>
        public string CreatedByUserAr
        {
            get
            {
                if (UserCodeNavigation != null)
                {
                    return UserCodeNavigation.Arabic_Name;
                }
                return string.Empty;
            }
        }

        public int MasterRequestSignatureCode { get; set; }

        public int MasterRequestCode { get; set; }

        public int UserCode { get; set; }

        public int StepNumber { get; set; }

        public byte Approved { get; set; }

        public DateTime? SignatureDate { get; set; }
        public string SignatureDateHijri { get; set; }

        public string SignatureTime { get; set; }

        public string SignatureComment { get; set; }
        /// <summary>
        /// Any non-empty text here makes IsInverse true.
        /// </summary>
        public string SignatureCommentInverse { get; set; }

        /// <summary>
        /// Nullable, but SetFactorBeforeSaveSig sets it to 1.
        /// </summary>
        public int? Turn { get; set; }

        public int? OldUserCode { get; set; }

        public int? ChangedBy { get; set; }

        public DateTime? ChangeDate { get; set; }

        public int? UserTypeCode { get; set; }

        /// <summary>
        /// When this has a value, StatusName and StatusNameEn return an empty string instead of the
        /// status text.
        /// </summary>
        public int? RecommendationTypeCode { get; set; }
        public bool IsRecommandOnly { get; set; }
        public String UserTypeName { get; set; }
        #endregion
        /// <summary>
        /// MasterRequestCodeNavigation feeds MasterRequestDate, MasterCreationDate and the name
        /// choice in UserName and UserNameAr. MasterRequestNavigation below is a separate property
        /// of a different type, and no computed property here reads it.
        /// </summary>
        public virtual ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }

        /// <summary>
        /// Source for CreatedByUser, CreatedByUserAr, UserName and UserNameAr.
        /// </summary>
        public virtual ApiSecurityUserModel UserCodeNavigation { get; set; }

        /// <summary>
        /// Source for StatusName and StatusNameEn.
        /// </summary>
        public virtual ApiRequestStatusModel WfRequestStatus { get; set; }


        public virtual RecommendationTypeModel RecommendationType { get; set; }
        public virtual MasterRequestsModel MasterRequestNavigation { get; set; }
        public virtual ApiUpdateRequestExtraPropertyModel UpdateRequestExtraProperty { get; set; }
        public virtual List<ApiMasterRequestsSignatureFilesModel> MasterRequestsSignatureFiles { get; set; }
        #region custom for mobile
        /// <summary>
        /// Flat fields for mobile clients, which nothing in this class computes or sets.
        /// </summary>
        public string ApprovalName { get; set; }
        public int RequestTypeCode { get; set; }
        public int BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchNameAr { get; set; }
        public bool HasAzureDevOpsWorkItemId { get; set; }
        public bool IsShowReopenButtonInActionWindow { get; set; }
        public bool IsAskToCreateWorkItem { get; set; }
        public bool IsAskToReopenWorkItem { get; set; }
        public string HelpdeskStatusName { get; set; }
        /// <summary>
        /// Returns an empty string when RecommendationTypeCode is set, otherwise the attached
        /// status's RequestStatusName. When no status object is attached, the ?. operator yields
        /// null, not an empty string. The catch turns any exception raised while reading into an
        /// empty string.
        /// </summary>
        public string StatusName
        {
            get
            {
                try
                {
                    if (RecommendationTypeCode != null)
                    {
                        return "";
                    }

                    return WfRequestStatus?.RequestStatusName;

                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }
        /// <summary>
        /// Follows the same rule as StatusName but reads RequestStatusNameEn.
        /// </summary>
        public string StatusNameEn
        {
            get
            {
                try
                {
                    if (RecommendationTypeCode != null)
                    {
                        return "";
                    }

                    return WfRequestStatus?.RequestStatusNameEn;

                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }


        /// <summary>
        /// Returns the request's date. It falls back to DateTime.Now (local time) when the request
        /// object or its RequestDate is null. The fallback is evaluated on every read, so two reads
        /// can differ.
        /// </summary>
        public DateTime MasterRequestDate
        {
            get
            {

                if (MasterRequestCodeNavigation != null)
                {
                    if (MasterRequestCodeNavigation.RequestDate != null)
                    {
                        return MasterRequestCodeNavigation.RequestDate ?? DateTime.Now;
                    }
                }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// CreationDate is returned directly into a DateTime, so on the request model it is
        /// non-nullable. Only a missing request object falls back to DateTime.Now.
        /// </summary>
        public DateTime MasterCreationDate
        {
            get
            {

                if (MasterRequestCodeNavigation != null)
                {
                    _ = MasterRequestCodeNavigation.CreationDate;
                    return MasterRequestCodeNavigation.CreationDate;
                }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Builds 'login - name'. When the request's type has DisplayUserName equal to 0 and the
        /// user has an employee record, the name comes from that employee; otherwise it comes from
        /// the user object. Example: login u1, user name N1, employee name E1 and DisplayUserName 0
        /// give 'u1 - E1', while DisplayUserName 1 gives 'u1 - N1'.
        /// </summary>
        public string UserName
        {
            get
            {
                if (UserCodeNavigation != null)
                {
                    if (MasterRequestCodeNavigation != null)
                    {
                        // All three conditions must hold. A missing request type or employee
                        // record falls through to the user's own name rather than failing.
                        if (MasterRequestCodeNavigation.RequestTypeCodeNavigation != null
                            && MasterRequestCodeNavigation.RequestTypeCodeNavigation.DisplayUserName == 0
                            && UserCodeNavigation.EmployeeCodeNavigation != null)
                        {
                            return $"{UserCodeNavigation.UserName} - {UserCodeNavigation.EmployeeCodeNavigation.Name}";
                        }
                    }
                    return $"{UserCodeNavigation.UserName} - {UserCodeNavigation.Name}";
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Arabic counterpart of UserName, making the same choice but reading Arabic_Name from the
        /// employee or the user.
        /// </summary>
        public string UserNameAr
        {
            get
            {
                if (UserCodeNavigation != null)
                {
                    if (MasterRequestCodeNavigation != null)
                    {
                        if (MasterRequestCodeNavigation.RequestTypeCodeNavigation != null
                            && MasterRequestCodeNavigation.RequestTypeCodeNavigation.DisplayUserName == 0
                            && UserCodeNavigation.EmployeeCodeNavigation != null)
                        {
                            return $"{UserCodeNavigation.UserName} - {UserCodeNavigation.EmployeeCodeNavigation.Arabic_Name}";
                        }
                    }
                    return $"{UserCodeNavigation.UserName} - {UserCodeNavigation.Arabic_Name}";
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// True exactly when SignatureCommentInverse holds at least one character. Null and empty
        /// both give false, while whitespace-only text gives true.
        /// </summary>
        public bool IsInverse
        {
            get
            {
                if (string.IsNullOrEmpty(SignatureCommentInverse))
                    return false;
                return true;
            }
        }

        #endregion
        #endregion
    }
}
