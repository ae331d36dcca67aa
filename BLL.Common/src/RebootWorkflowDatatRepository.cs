/*
 * Wipes workflow request data from the database, carrying on past failures and building one
 * summary message of what could not be cleared. DeleteAllWorkflowData is the entry point. It
 * clears the per-type tables, then calls DeleteMasterRequests for the remaining request tables,
 * the optional academic tables and the shared master-request tables, and finally clears the
 * employee track tables and workflow notifications. Failed request types are collected as workflow
 * ids and failed steps as message strings; at the end the ids become localized request type names.
 * Raw deletes run through Dapper on fresh SqlConnections, and notifications go through the Entity
 * Framework context.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BLL.Base;
using DAL.Base45;
using DAL.Common;
using Dapper;
using Models.Base;
using Models.Base.Resources;
using Models.Common;

#endregion

namespace BLL.Common
{
    /// <summary>
    /// Provides repository operations for the 'W_RebootSystem' module.
    /// </summary>
    public class RebootWorkflowDatatRepository : BaseRepository
    {
        #region Constructors

        public RebootWorkflowDatatRepository(string connectionString, Languages language) : base(connectionString, language)
        {
            _dbContext = new CommonEntities(connectionString);
            // Language is kept only to build the AppModuleRepository and ConfigParameterRepository
            // inside DeleteMasterRequests; the SQL in DeleteAllWorkflowData uses the inherited
            // LanguageId instead.
            Language = language;
        }

        #endregion

        #region Public Methods

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing, and the context is released only on the disposing path.
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();
                }
            }
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes all workflow data.
        /// </summary>
        /// <param name="errorMassage">The error massage.</param>
        public void DeleteAllWorkflowData(ref string errorMassage)
        {
            // Each helper catches its own exceptions, so the outer catch mainly guards the
            // request-name query at the end.
            try
            {
                // Holds workflow ids whose tables could not be cleared; they are turned into
                // request type names at the end.
                var lstErrorRequestTypes = new List<int>();
                // Holds free-text messages for failed steps; DeleteMasterRequests,
                // DeleteEmployeeTrackTrales and DeleteNotificationTable all append to this one
                // list.
                var errorColectionMessage = new List<string>();
                var error = 0;

                // Per-type tables are cleared first, and their failures go straight into
                // lstErrorRequestTypes.
                DeleteNotMasterRequestTables(lstErrorRequestTypes);

                var masterRequestTypes = new List<int>();
                // error is passed by value, so failures inside DeleteMasterRequests reach this
                // method only through the message list and masterRequestTypes. That is why error
                // is derived from the message count just after.
                DeleteMasterRequests(errorColectionMessage, ref masterRequestTypes, error);
                if (errorColectionMessage.Count > 0)
                {
                    error = 1;
                }
                if (masterRequestTypes.Count > 0)
                {
                    // Master-type failures are merged in so that both kinds of failed id are named
                    // by the single query below.
                    lstErrorRequestTypes.AddRange(masterRequestTypes);
                }

                // Each helper returns error unchanged on success and 1 on failure, so the value
                // threads through and stays 1 once any step has failed.
                error = DeleteEmployeeTrackTrales(errorColectionMessage, error);
                error = DeleteNotificationTable(errorColectionMessage, error);
                // Either a failed step or a failed request type makes the result partial. For
                // example, only the Vacation group failing gives error 0 with one id, and this
                // branch is still taken.
                if (error > 0 || lstErrorRequestTypes.Count > 0)
                {
                    if (lstErrorRequestTypes.Count > 0)
                    {
                        // The ids are joined as, for example, "3,7" for the IN list. Casual,
                        // ChangeDayoff and OverTime each have two groups, so one id can appear
                        // twice, and IN simply matches it once.
                        var requestStrings = string.Join(",", lstErrorRequestTypes);

                        var sqlRequestQuery = new StringBuilder();
                        // LanguageId 1 selects RequestTypeName and any other value selects
                        // RequestTypeNameEn.
                        sqlRequestQuery.AppendLine($" SELECT  CASE  WHEN {(int)LanguageId} = 1  THEN RequestTypeName  ELSE RequestTypeNameEn  END AS RequestTypeName ");
                        sqlRequestQuery.AppendLine(" FROM WF_RequestType ");
                        sqlRequestQuery.AppendLine($" WHERE RequestTypeId IN ({requestStrings})");
                        // The query yields one name per matching WF_RequestType row, appended
                        // after the step messages, so request names come last in the summary.
                        var lstRequestNames = DapperDataLayer.Query<string>(ConnectionString, sqlRequestQuery.ToString(), null).ToList();
                        errorColectionMessage.AddRange(lstRequestNames);
                    }

                    // The resource format receives all messages joined with underscores. For
                    // example, an academic failure plus a failed Vacation type gives the academic
                    // message, an underscore, then the Vacation type name.
                    errorMassage = string.Format(ValidationMessageRes.RebootSystemSavedSuccessWithErrorInSomeRows, String.Join("_", errorColectionMessage));
                    // 2 marks a reboot that ran but left some data behind.
                    OperationResult = 2;
                }
                else
                {
                    // 1 marks a full clean run; errorMassage is left as the caller passed it.
                    OperationResult = 1;
                }
            }
            catch (Exception)
            {
                // The generic message is formatted with an empty failure list, and OperationResult
                // is not set on this path.
                errorMassage = string.Format(ValidationMessageRes.RebootSystemSavedSuccessWithErrorInSomeRows, String.Empty);
            }
        }

        /// <summary>
        /// Deletes the not master request tables.
        /// </summary>
        /// <param name="listRequestType">Type of the list request.</param>
        private void DeleteNotMasterRequestTables(List<int> listRequestType)
        {
            // Each group lists one request type's tables, in most groups with the table named
            // after the request last, after its signature and detail tables. A group runs as one
            // batch, and its workflow id is recorded if that batch fails. Groups are independent,
            // so a failing group does not stop later ones.
            List<string> tableNams = new List<string>()
            {
                "WF_PromotionRequestCondition", "WF_PromotionRequestDetail", "WF_PromotionRequestSignature"
            };
            // With isMasterB false the statements are plain DELETEs, so a group whose table is
            // missing fails as a whole and its id is recorded.
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Promotion, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_VacationRequestSignature", "WF_VacationRequestDetail", "WF_VacationRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Vacation, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_CasualRequestSignature", "WF_CasualRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Casual, false);
            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_ChangeDayoffRequestSignature", "WF_ChangeDayoffRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.ChangeDayoff, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_Keeping", "WF_EmployeesExperiences", "WF_SalaryDetail","WF_NewHireRequestFiles", "WF_NewHireRequestCondition", "WF_NewHireRequestSignature",
                "WF_NewHireRequestSignature", "WF_NewHireRequest"
            };
            // WF_NewHireRequestSignature is listed twice, and the second DELETE finds it already
            // empty.
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.NewHire, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_ResignationRequestSignature", "WF_ResignationRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Resignation, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_PermissionRequestSignature", "WF_PermissionRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Permission, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_OverTimeRequestSignature", "WF_OverTimeRequestFinalSignature", "WF_OverTimeRequestDetails", "WF_OverTimeRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.OverTime, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_CasualRequestSection", "WF_CasualRequestSignature", "WF_CasualRequest"
            };
            // This second Casual group repeats two tables already cleared above and adds
            // WF_CasualRequestSection; if it fails, the Casual id is recorded again.
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Casual, false);
            //======================================================================================================//

            tableNams = new List<string>()
            {
                "WF_AirTicketOfferFile", "WF_AirTicketOffer", "WF_AirTicketRequestSignature", "WF_AirTicketRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.AirTicket, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_FingerPrintRequestSignature", "WF_FingerPrintRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.FingerPrint, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_LoanRequestSignature", "WF_LoanRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Loan, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_PenaltyRequestSignature", "WF_PenaltyRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Penalty, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_StaffReplacement", "WF_NewEmployeesRequestSignature", "WF_NewEmployeesRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.NewEmployee, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_ChangeDayoffRequestSignature", "WF_ChangeDayoffRequest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.ChangeDayoff, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_OverTimeSymphonyRequestSignature", "WF_OverTimeSymphonyRequest"
            };
            // This group shares the OverTime id with the earlier overtime group, so a failure in
            // either reports the same request type name.
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.OverTime, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_CompensationRequestForADayOfRestSignature", "WF_CompensationRequestFinalDayRestSignature", "WF_CompensationRequestForADayOfRest"
            };
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.CompensationRequestForADayOfRest, false);

            //======================================================================================================//
            tableNams = new List<string>()
            {
                "WF_DisclaimerRequestSignature"
            };
            // For Disclaimer only the signature table is cleared in this method.
            ExecuteQuery(listRequestType, tableNams, (int)Workflow.Disclaimer, false);

        }

        /// <summary>
        /// Deletes the employee track trales.
        /// </summary>
        /// <param name="erorrCollectionMasage">The eroror collection masage.</param>
        /// <param name="error">The error.</param>
        /// <returns>System.Int32</returns>
        private int DeleteEmployeeTrackTrales(List<string> erorrCollectionMasage, int error)
        {
            try
            {
                var strquery = new StringBuilder();
                // Both tables are emptied in one batch on a connection that the using block opens
                // and closes.
                strquery.AppendLine("Delete From WF_EmployeeTrack ");
                strquery.AppendLine("Delete From WF_OtherEmployeeTrack ");

                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Execute(strquery.ToString());
                }
            }
            catch (Exception)
            {
                // Returning 1 on failure, and the incoming value otherwise, lets the caller chain
                // the error flag across steps.
                error = 1;
                erorrCollectionMasage.Add(ValidationMessageRes.MsgCantDeleteEmployeeTrack);
            }
            return error;
        }

        /// <summary>
        /// Deletes the notification table.
        /// </summary>
        /// <param name="erorrCollectionMasage">The eroror collection masage.</param>
        /// <param name="error">The error.</param>
        /// <returns>System.Int32</returns>
        private int DeleteNotificationTable(List<string> erorrCollectionMasage, int error)
        {
            try
            {
                // The notification type codes are the email template types belonging to the
                // Workflow module; only notifications of those types are removed.
                List<int> lstNotificationTypeCode = _dbContext.EmailTemplateTypes.Where(p => p.AppModuleCode == (int)AppModuleCode.Workflow).Select(a => a.EmailTemplateTypeCode).ToList();

                //==================================================================================//
                _dbContext.NotificationUsers.RemoveRange(_dbContext.NotificationUsers.Where(w => lstNotificationTypeCode.Contains(w.Notification.NotificationTypeCode)));
                // Recipients are queued for removal together with the notifications they point at;
                // RemoveRange loads the matching rows, and the deletes are sent only by
                // SaveChanges.
                _dbContext.Notifications.RemoveRange(_dbContext.Notifications.Where(w => lstNotificationTypeCode.Contains(w.NotificationTypeCode)));
                // This is the number of deleted rows; DeleteAllWorkflowData later overwrites it
                // with 1 or 2.
                OperationResult = _dbContext.SaveChanges();

            }
            catch (Exception)
            {
                error = 1;
                // A failure here adds MsgCantDeleteEmployeeTrack to the message list.
                erorrCollectionMasage.Add(ValidationMessageRes.MsgCantDeleteEmployeeTrack);
            }
            return error;
        }

        /// <summary>
        /// Executes the query.
        /// </summary>
        /// <param name="listRequestType">Type of the list request.</param>
        /// <param name="tableNams">The table nams.</param>
        /// <param name="requestType">Type of the request.</param>
        /// <param name="isMasterB">if set to <c>true</c> [is master b].</param>
        private void ExecuteQuery(List<int> listRequestType, List<string> tableNams, int requestType, bool isMasterB = false)
        {
            // Builds one batch with a DELETE per table in list order and runs it on a fresh
            // connection. Any exception is swallowed and only requestType is appended to
            // listRequestType; for example, a failing Vacation group adds the Vacation id once.
            try
            {
                var strquery = new StringBuilder();

                foreach (var item in tableNams)
                {
                    if (!isMasterB)
                    {
                        // Without the existence check, a table missing from the database makes the
                        // whole batch throw.
                        strquery.AppendLine("Delete From " + item + " ");
                    }
                    else
                    {
                        // The IF EXISTS check against INFORMATION_SCHEMA.TABLES skips tables
                        // absent from this database, so they do not count as failures.
                        strquery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'" + item + "') BEGIN Delete From  " + item + " END ");
                    }
                }
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                {
                    conn.Execute(strquery.ToString());
                }
            }
            catch (Exception)
            {
                // The exception itself is dropped; callers learn only which request type failed.
                listRequestType.Add(requestType);
            }
        }

        //======================================================================================================//
        public void DeleteMasterRequests(List<string> erorrCollectionMasage, ref List<int> masterRequestTypes, int error)
        {
            try
            {
                // The ref list is replaced with a fresh one, so anything the caller passed in is
                // discarded and only this run's failed ids come back.
                masterRequestTypes = new List<int>();

                List<string> tableNams = new List<string>()
                {
                    "WF_NewJobRequestCondition", "WF_NewJobRequest"
                };
                // Every group in this method uses the existence check, so a group whose tables are
                // absent is skipped rather than recorded as failed.
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.NewJob, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_MonthlyEffectsRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.MonthlyEffect, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_BonusesRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Bonuses, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_MaintenancesRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Maintenances, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_VehiclesRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Vehicles, true);
                //======================================================================================================//
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_GeneralsRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.MaintenancesGeneral, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_TransferRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.StaffTransfer, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_StoreTransactionRequestsDetails", "WF_StoreTransactionRequests"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.StoreTransactions, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ResidenceRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.ResidenceData, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_FinancialPaymentRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Financial_Payment_Request, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_FinancialPaymentHrRequestDetails", "WF_FinancialPaymentHrRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.FinancialPaymentHr, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ChangeEmployeeDataRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.ChangeEmployeeData, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ReimbursementRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Reimbursement, true);
                //======================================================================================================//

                //====================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_HireCandidateRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.HireCandidate, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_TaskForceRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.TaskForce, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_NewSectionDepartRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.NewSectionDepart, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ChangeSectionDepartRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.ChangeSectionDepart, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                     "WF_MedicalInsuranceRequestFamilyMember", "WF_MedicalInsuranceRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.MedicalInsuranceRequest, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ScholarshipRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Scholarship, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_PrintBusinessCardRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.PrintBusinessCard, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_BackToWorkRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.BackToWorkRequest, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_IntroductionletterRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Introductionletter, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_MedicalInquiryRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.MedicalInquiry, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ReimbursementRequest"
                };
                // Reimbursement is cleared a second time here; with the table already empty, this
                // delete removes nothing.
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Reimbursement, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_TimeSheetRequestDetail"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.TimeSheet, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_TargetRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Target, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_PurchasesRequestDetails", "WF_PurchasesRequests"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.Purchase, true);
                //======================================================================================================//

                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_ConslidatedPurchasesRequestDetails", "WF_ConslidatedPurchasesRequests"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.ConslidatedPurchase, true);
                //======================================================================================================//

                tableNams = new List<string>()
                {
                    "WF_TrainingCourseRequest"
                };
                ExecuteQuery(masterRequestTypes, tableNams, (int)Workflow.TrainingCourse, true);
                //======================================================================================================//
                try
                {
                    // The nested try keeps an academic failure from skipping the master-request
                    // cleanup that follows.
                    var appModuleRepository = new AppModuleRepository(ConnectionString, Language);
                    var configurationPortalRep = new ConfigParameterRepository(ConnectionString, Language);

                    var licensedModuleCodes = appModuleRepository.GetLicensedAppModules().Select(p => p.AppModuleCode).ToList();
                    var configurationPortal = configurationPortalRep.GetById("ApiWorked");

                    var sqlQuery = new StringBuilder();
                    // Academic tables are cleared only when the Academic module is licensed and
                    // the ApiWorked config value converts to true; otherwise the batch stays empty
                    // and nothing is executed.
                    if (licensedModuleCodes.Contains((int)AppModuleCode.Academic) && Convert.ToBoolean(configurationPortal.ConfigValue))
                    {
                        // Each statement carries its own IF EXISTS guard, so absent academic
                        // tables are skipped within the single batch.
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_Awards') BEGIN Delete  Academic_Awards  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_CoExtraCurricularActivitiesOutComeTypes') BEGIN Delete  Academic_CoExtraCurricularActivitiesOutComeTypes END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_CoExtraCurricularActivities') BEGIN Delete  Academic_CoExtraCurricularActivities  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_PgsupervisionPublications') BEGIN Delete  Academic_PgsupervisionPublications  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_Pgsupervision') BEGIN Delete  Academic_Pgsupervision  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_Committees') BEGIN Delete  Academic_Committees END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_CoursesDoctors') BEGIN Delete  Academic_CoursesDoctors END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_GraduationProjects') BEGIN Delete  Academic_GraduationProjects  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_ProfDevCommunityServices') BEGIN Delete  Academic_ProfDevCommunityServices  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_Publications') BEGIN Delete  Academic_Publications END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_ResearchProfile') BEGIN Delete  Academic_ResearchProfile END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_ScientificActivities') BEGIN Delete  Academic_ScientificActivities  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_Sponsers') BEGIN Delete  Academic_Sponsers  END ");
                        sqlQuery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'Academic_StructInstCapBuildExpansions') BEGIN Delete  Academic_StructInstCapBuildExpansions END ");

                        using (SqlConnection conn = new SqlConnection(ConnectionString))
                        {
                            conn.Execute(sqlQuery.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                    // error is a by-value copy here, so the message added to the list is what
                    // reports this failure to the caller.
                    error = 1;
                    erorrCollectionMasage.Add("Error When DeLete Academic tabls Data");
                }
                try
                {
                    // The shared master tables are cleared last, after every per-type group above,
                    // with WF_MasterRequests itself after its signature, file and condition
                    // tables.
                    tableNams = new List<string>()
                    {
                        "WF_MasterRequestsSignature", "WF_MasterRequestsFiles",
                        "WF_MasterRequestsCondition", "WF_MasterRequests"
                    };

                    var strquery = new StringBuilder();

                    foreach (var item in tableNams)
                    {
                        strquery.AppendLine("IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = N'" + item + "') BEGIN Delete From  " + item + " END ");
                    }

                    using (SqlConnection conn = new SqlConnection(ConnectionString))
                    {
                        conn.Execute(strquery.ToString());
                    }
                }
                catch (Exception)
                {
                    error = 1;
                    // This message covers only the shared master tables; per-type failures above
                    // are reported separately through masterRequestTypes.
                    erorrCollectionMasage.Add(ValidationMessageRes.MsgCantDeleteMasterReqTableData);
                }
            }
            catch (Exception)
            {
                // At this level only the by-value error copy is set; no message or id is added.
                error = 1;
            }
        }

        //======================================================================================================//
        #endregion

        private bool _disposed;
        private readonly CommonEntities _dbContext;
        private Languages Language { get; set; }

    }
}
