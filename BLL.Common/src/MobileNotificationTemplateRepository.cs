/*
 * Manages mobile notification templates through an Entity Framework context owned by the
 * repository, mapping between entities and models with AutoMapper. Reads cover paged and full
 * lists, lookup by key, and lookup by notification type and request type. Add, Edit and Delete
 * each save at once and record the affected count in OperationResult.
 * GetDynamicFieldsByRequestType maps a request type code to an object describing that request's
 * fields. The context lives from construction until Dispose.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.ExtensionMethods;
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using BLL.Base;
using DAL.Common;
using Models.Base;
using Models.Common;
using Models.WorkFlow;

#endregion

namespace BLL.Common
{
    public class MobileNotificationTemplateRepository : BaseRepository, IRepository<MobileNotificationTemplateModel, int>, IDisposable
    {
        #region Fields

        /// <summary>
        /// Set on the first Dispose call, so a repeated call skips disposing the context.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Created per repository instance and shared by all queries and saves here, so tracked
        /// entities persist across calls until disposal.
        /// </summary>
        private readonly CommonEntities dbContext;

        #endregion

        #region Constructor

        public MobileNotificationTemplateRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {
            // Each repository opens its own context on the same connection string it passes to the
            // base class.
            dbContext = new CommonEntities(connectionString);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases the context only on an explicit dispose; the flag is set either way.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dbContext.Dispose();
                }
            }
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region NotificationTemplate

        /// <summary>
        ///     GetAll by Paging
        /// </summary>
        /// <param name="pagingRequest">PagingRequest</param>
        /// <param name="requestTypeCode">Optional request type filter</param>
        /// <returns>PaginationSet NotificationTemplateModel</returns>
        public PagingResult<MobileNotificationTemplateModel> GetAll(PagingRequest pagingRequest, int? requestTypeCode)
        {
            // requestTypeCode.HasValue is handed to WhereIf as its condition together with the
            // request-type predicate. The query is then paged by ToPagingResult before the page is
            // mapped to models.
            var result = Mapper.Map<PagingResult<MobileNotificationTemplate>, PagingResult<MobileNotificationTemplateModel>>(dbContext.MobileNotificationTemplates.WhereIf(requestTypeCode.HasValue, p => p.RequestTypeCode == requestTypeCode).
                ToPagingResult(pagingRequest));
            return result;
        }

        /// <summary>
        ///     GetAll Request Type
        /// </summary>
        /// <returns>List NotificationTemplateModel</returns>
        public List<MobileNotificationTemplateModel> GetAll()
        {
            // Loads every template, with no filter or paging.
            var result = Mapper.Map<List<MobileNotificationTemplate>, List<MobileNotificationTemplateModel>>
                (dbContext.MobileNotificationTemplates.ToList());
            return result;
        }

        /// <summary>
        ///     Get by Id
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>NotificationTemplateModel</returns>
        public MobileNotificationTemplateModel GetById(int id)
        {
            // Single throws when no template, or more than one, has this code, rather than
            // returning null.
            var result = Mapper.Map<MobileNotificationTemplate, MobileNotificationTemplateModel>(dbContext.MobileNotificationTemplates.Single(p => p.MobileNotificationTemplateCode == id));

            return result;
        }

        /// <summary>
        ///     Get by notification type and request type
        /// </summary>
        /// <param name="notificationType">Mobile notification type code</param>
        /// <param name="requestTypeCode">Request type code</param>
        /// <returns>NotificationTemplateModel</returns>
        public MobileNotificationTemplateModel GetTemplateByNotificationTypeForRequest(int notificationType, int requestTypeCode)
        {
            // When several templates share both codes, FirstOrDefault takes one with no ordering
            // applied, so which one is not fixed. When none match, null is handed to the mapper.
            var result = Mapper.Map<MobileNotificationTemplate, MobileNotificationTemplateModel>(dbContext.MobileNotificationTemplates.FirstOrDefault(p => p.MobileNotificationTypeCode == notificationType && p.RequestTypeCode == requestTypeCode));

            return result;
        }

        /// <summary>
        ///     Add New NotificationTemplate
        /// </summary>
        /// <param name="model">NotificationTemplateModel</param>
        /// <returns>NotificationTemplate Id</returns>
        public int Add(MobileNotificationTemplateModel model)
        {
            // The mapped entity is the instance that gets added, so after SaveChanges any
            // store-generated key is written back onto it and can be returned.
            var result = Mapper.Map<MobileNotificationTemplateModel, MobileNotificationTemplate>(model);
            dbContext.MobileNotificationTemplates.Add(result);
            OperationResult = dbContext.SaveChanges();
            return result.MobileNotificationTemplateCode;
        }

        public void Edit(MobileNotificationTemplateModel model)
        {
            // The tracked entity must exist, since Single throws otherwise. SetValues then copies
            // same-named model properties onto it, and only the changed ones are saved.
            var dbModel = dbContext.MobileNotificationTemplates.Single(p => p.MobileNotificationTemplateCode == model.MobileNotificationTemplateCode);
            dbContext.Entry(dbModel).CurrentValues.SetValues(model);
            OperationResult = dbContext.SaveChanges();
            if (OperationResult == 0) //if old data = new data mean 0 rows affected
                OperationResult = 1;
        }


        /// <summary>
        ///     Delete NotificationTemplate
        /// </summary>
        /// <param name="id">Notification Template Code</param>
        /// <returns>OperationResult</returns>
        public void Delete(int id)
        {
            // The entity is loaded first because Remove needs a tracked instance; a missing code
            // throws from Single.
            var dbModel = dbContext.MobileNotificationTemplates.Single(p => p.MobileNotificationTemplateCode == id);
            dbContext.MobileNotificationTemplates.Remove(dbModel);
            // OperationResult gets the count of deleted entries, which is 1 on success.
            OperationResult = dbContext.SaveChanges();
        }

        public List<MobileNotificationTypeModel> GetMobileNotificationTypes()
        {
            // Lists every mobile notification type, unfiltered.
            var result = Mapper.Map<List<MobileNotificationType>, List<MobileNotificationTypeModel>>
                (dbContext.MobileNotificationTypes.ToList());

            return result;
        }

        #endregion

        /// <summary>
        /// Picks the fields class for a request type code drawn from three enums cast to int. C#
        /// requires distinct case labels, so these enum members must have different numeric values.
        /// Some types share a class, for example Overtime and BookOverTimeOffical.
        /// </summary>
        public object GetDynamicFieldsByRequestType(int requestType)
        {
            switch (requestType)
            {
                // Vacation and permission codes come from their own enums; the remaining cases use
                // RequestType.
                case (int)VacationType.VacationRequest:
                    return new CombinedVacationsRequestFields();

                case (int)PermissionType.Permission:
                    return new PermissionRequestFields();

                case (int)PermissionType.Overtime:
                case (int)PermissionType.BookOverTimeOffical:
                    return new OverTimeRequestFields();

                case (int)RequestType.AirTicket:
                    return new AirTicketRequestFields();

                case (int)RequestType.FingerPrint:
                    return new FingerPrintRequestFields();

                case (int)RequestType.NewHire:
                    return new NewHireRequestFields();

                case (int)RequestType.Resignation:
                    return new ResignationRequestFields();

                case (int)RequestType.Casual:
                    return new CasualRequestFields();

                case (int)RequestType.Loan:
                    return new LoanRequestFields();

                case (int)RequestType.Promotion:
                    return new PromotionRequestFields();

                case (int)RequestType.Maintanance:
                    return new MaintenanceRequestFields();

                case (int)RequestType.Penalty:
                    return new PenaltyRequestFields();

                case (int)RequestType.NewEmployees:
                    return new NewEmployeesRequestFields();

                case (int)RequestType.Bonus:
                    return new BonusRequestFields();

                case (int)RequestType.VehicleRequest:
                    return new VehicleRequestFields();

                case (int)RequestType.General:
                    return new GeneralRequestFields();

                case (int)RequestType.CompensationRequestDay:
                    return new CompensationRequestDayFields();

                case (int)RequestType.Purchases:
                    return new PurchasesRequestFields();

                case (int)RequestType.FinancialPayment:
                    return new FinancialPaymentRequestFields();

                case (int)RequestType.FinancialPaymentHr:
                    return new FinancialPaymentHrRequestFields();

                case (int)RequestType.NewSectionDepart:
                    return new NewSectionDepartRequestFields();

                case (int)RequestType.Scholarship:
                    return new ScholarshipRequestFields();

                case (int)RequestType.PrintBusinessCard:
                    return new PrintBusinessCardRequestFields();

                case (int)RequestType.BackToWork:
                    return new BackToWorkRequestFields();

                case (int)RequestType.IntroductionLetter:
                    return new IntroductionLetterRequestFields();

                case (int)RequestType.MedicalInquiry:
                    return new MedicalInquiryRequestFields();

                case (int)RequestType.Reimbursement:
                    return new ReimbursementRequestFields();

                case (int)RequestType.HireCandidate:
                    return new HireCandidateRequestFields();

                case (int)RequestType.TaskForce:
                    return new TaskForceRequestFields();

                case (int)RequestType.TimeSheet:
                    return new TimeSheetRequestFields();

                case (int)RequestType.Target:
                    return new TargetRequestFields();

                /////////////////////////////Hrtransation Requests///////////////////////////

                case (int)RequestType.Disclaimer:
                    return new DisclaimerRequestFields();

                case (int)RequestType.ChangeDayoff:
                    return new ChangeDayoffRequestFields();

                // Sick-leave transactions return the same fields class as compensation-day
                // requests.
                case (int)RequestType.SickLeaveTransaction:
                    return new CompensationRequestDayFields();

                case (int)RequestType.RequisitionForm:
                    return new RequisitionFormRequestFields();

                case (int)RequestType.Transfer:
                    return new TransferRequestFields();

                case (int)RequestType.NewJob:
                    return new NewJobRequestFields();

                case (int)RequestType.MonthlyEffect:
                    return new MonthlyEffectsRequestFields();

                case (int)RequestType.Store:
                    return new StoreRequestFields();

                case (int)RequestType.Residence:
                    return new ResidenceRequestFields();

                /////////////////////////////HREmployees Requests///////////////////////////

                case (int)RequestType.ChangeDataBank:
                    return new ChangeEmployeeDataRequestFields();

                case (int)RequestType.ChangeSectionDepart:
                    return new ChangeSectionDepartRequestFields();

                // Both medical-insurance register types return the same fields class.
                case (int)RequestType.PelvirioMedicalInsuranceRegister:
                    return new MedicalInsuranceRegisterRequestFields();

                case (int)RequestType.MedicalInsuranceRegister:
                    return new MedicalInsuranceRegisterRequestFields();

                case (int)RequestType.ConsolidatedPurchases:
                    return new ConslidatedPurchasesRequestFields();

                case (int)RequestType.SocialCare:
                    return new SocialCareRequestFields();

                case (int)RequestType.TrainingCourse:
                    return new TrainingCourseRequestFields();

                case (int)RequestType.HealthCertificate:
                    return new HealthCertificateRequestFields();

                // Unlisted codes return an empty object with no members instead of null.
                default:
                    return new object();
            }
        }

    }
}
