/*
 * Defines the data handed to notification sending: a WhatsApp log entry, a common model of
 * recipients, templates and request data for Firebase notifications, and a family of mail thread
 * models, one per request type. Each mail thread class extends RequestSendMailThread, which
 * carries the next user id and signature links, and adds its own type's request model and
 * signature model, most with a next signature id and step number. Several add a second recipient
 * set for a final or disclaimer stage, with its own user ids and signature link. Apart from one
 * constructor that creates two empty lists, these classes hold no logic.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using Models.Common;
    using Models.Personal;
    using Models.WorkFlow.ApiDto;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Collections.Generic;

    /// <summary>
    /// Same shape as the email log, but with one Mobile number instead of To and CC strings, and
    /// ResponseMessage in place of ErrorMessage.
    /// </summary>
    public class WhatsAppNotificationLogDto
    {
        public int WhatsAppNotificationLogId { get; set; }

        public long TransactionCode { get; set; }

        public string Mobile { get; set; }

        public bool Status { get; set; }

        public string ResponseMessage { get; set; }

        public int AppModuleCode { get; set; }
        public int RequestTypeId { get; set; }

        public DateTime CreationDate { get; set; }

        public int CreatedBy { get; set; }
    }

    /// <summary>
    /// Common input for one notification. It carries recipients as user ids and employee models,
    /// the request and step data, the templates, the acting user, the language and a signature
    /// link.
    /// </summary>
    public class FirebaseNotificationCommenModel
    {



        /// <summary>
        /// to user id list
        /// </summary>
        public List<int> UserIdz { get; set; }



        /// <summary>
        /// Track code of next before sequence
        /// </summary>
        public int TrackCode { get; set; }


        /// <summary>
        /// Request Date 
        /// </summary>
        public DateTime? RequestDate { get; set; }

        /// <summary>
        /// Request Type code
        /// </summary>
        public int RequestType { get; set; }

        /// <summary>
        /// sequence  that must apply
        /// </summary>
        public int NextUserId { get; set; }

        /// <summary>
        /// All Request properites have a CreatedBy 
        /// </summary>
        public int AddBy { get; set; }

        /// <summary>
        /// The employee codes are nullable while CurrentUserCode is not, so a user without an
        /// employee record can still be the acting user.
        /// </summary>
        public int? EmployeeCode { get; set; }

        public int CurrentUserCode { get; set; }
        public int? CurrentEmployeeCode { get; set; }
        /// <summary>
        /// Notification Template Code
        /// </summary>
        public int NotificationTemplateCode { get; set; }


        /// <summary>
        /// Mailing List
        /// </summary>
        public List<EmployeeModel> MailingList { get; set; }
        /// <summary>
        /// connection db string
        /// </summary>
        public string ConnectionString { get; set; }

        public Languages CurrentLanguage { get; set; }

        public string SignatureLink { get; set; }

        /// <summary>
        /// Request id, signature id, status, type and step grouped in one object; it stays null
        /// until assigned.
        /// </summary>
        public FirebaseRequestDataModel FirebaseRequestDataModel { get; set; }

        public MobileNotificationTemplateModel MobileNotificationTemplateModel { get; set; }

        /// <summary>
        /// This second template and UserIdZAfterTrack form a recipient and template set beside the
        /// main ones; the constructor creates neither.
        /// </summary>
        public MobileNotificationTemplateModel MobileNotificationTemplateAfterTrackModel { get; set; }

        public List<int> UserIdZAfterTrack { get; set; }



        /// <summary>
        /// Creates UserIdz and MailingList empty so recipients can be added without null checks.
        /// Every other list and nested model stays null.
        /// </summary>
        public FirebaseNotificationCommenModel()
        {
            UserIdz = new List<int>();
            MailingList = new List<EmployeeModel>();
        }




    }

    /// <summary>
    /// RequestStatus is a byte, so status codes fit 0 to 255. The ids are long, while RequestType
    /// and StepNumber are int and are set apart from the same-named values on
    /// FirebaseNotificationCommenModel.
    /// </summary>
    public class FirebaseRequestDataModel
    {

        /// <summary>
        /// Request Id
        /// </summary>
        public long RequestId { get; set; }

        /// <summary>
        /// Signature Id
        /// </summary>
        public long SignatureId { get; set; }

        /// <summary>
        /// Request Status
        /// </summary>
        public byte RequestStatus { get; set; }

        /// <summary>
        /// Request Type
        /// </summary>
        public int RequestType { get; set; }

        /// <summary>
        /// Step Number
        /// </summary>
        public int StepNumber { get; set; }
    }
    /// <summary>
    /// Base of every mail thread model in this file. It does not declare NextSignId, which is int
    /// in some subclasses and long in others, so shared code cannot read it through this type.
    /// </summary>
    public class RequestSendMailThread
    {
        public int NextUserId { get; set; }

        /// <summary>
        /// For header and footer security WebSecuirty
        /// </summary>
        public string SignatureLink { get; set; }

        /// <summary>
        /// For header and footer security WebSecuirty
        /// </summary>
        public string NextUserSignatureLink { get; set; }

    }

    /// <summary>
    /// Casual leave thread with the request, its signature row, and an int next signature id and
    /// step.
    /// </summary>
    public class CasualSendMailThread : RequestSendMailThread
    {
        public CasualRequestModel CasualRequest { get; set; }

        public CasualRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    /// <summary>
    /// Unlike most siblings it has no NextSignId or StepNumber, only the request and its signature
    /// model.
    /// </summary>
    public class NewHireSendMailThread : RequestSendMailThread
    {
        public NewHireRequestModel NewHireRequest { get; set; }

        public NewHireRequestSignatureModel RequestSignatureModel { get; set; }


    }

    public class AirTicketSendMailThread : RequestSendMailThread
    {
        public AirTicketRequestModel AirticketRequest { get; set; }

        public AirTicketRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    /// <summary>
    /// NextSignId is long here, unlike the int in the casual and air ticket threads.
    /// </summary>
    public class FingerPrintSendMailThread : RequestSendMailThread
    {
        public FingerPrintRequestModel FingerPrintRequest { get; set; }

        public FingerPrintRequestSignatureModel RequestSignatureModel { get; set; }

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

         
    }

    public class LoanSendMailThread : RequestSendMailThread
    {
        public LoanRequestModel LoanRequest { get; set; }

        public LoanRequestSignatureModel RequestSignatureModel { get; set; }

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    /// <summary>
    /// Adds a final stage beside the normal one. OverTimeFinalRequired flags it,
    /// EmployeeMailingFinalList and UserIdzForFinal list its recipients, and NextSignFinalId and
    /// SignatureLinkFinal give its signature id and link.
    /// </summary>
    public class OverTimeSendMailThread : RequestSendMailThread
    {


        public OverTimeRequestModel OverTimeRequest { get; set; }

        public OverTimeRequestSignatureModel RequestSignatureModel { get; set; }

        public List<EmployeeModel> EmployeeMailingFinalList { get; set; }

        public bool OverTimeFinalRequired { get; set; }

        public List<int> UserIdzForFinal { get; set; }
        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

        public long NextSignFinalId { get; set; }

        public string SignatureLinkFinal { get; set; }

    }

    /// <summary>
    /// Has the same final-stage fields as OverTimeSendMailThread except SignatureLinkFinal, and its
    /// signature model is the final signature type.
    /// </summary>
    public class OverTimeFinalSendMailThread : RequestSendMailThread
    {


        public OverTimeRequestModel OverTimeRequest { get; set; }

        public OverTimeRequestFinalSignatureModel RequestSignatureModel { get; set; }

        public List<EmployeeModel> EmployeeMailingFinalList { get; set; }

        public bool OverTimeFinalRequired { get; set; }

        public List<int> UserIdzForFinal { get; set; } 

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

        public long NextSignFinalId { get; set; }

    }

    public class PenaltySendMailThread : RequestSendMailThread
    {
        public PenaltyRequestModel penaltyRequest { get; set; }

        public PenaltyRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    public class PermissionSendMailThread : RequestSendMailThread
    {
        public PermissionRequestModel PermissionRequest { get; set; }


        public PermissionRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }
    }

    public class PromotionSendMailThread : RequestSendMailThread
    {
        public PromotionRequestModel PromotionRequest { get; set; }

        public PromotionRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }
    }

    /// <summary>
    /// Adds a disclaimer recipient set: the employee list, their user ids and
    /// DisclaimerSignatureLink, next to the normal next signer.
    /// </summary>
    public class ResignationSendMailThread : RequestSendMailThread
    {
        public ResignationRequestModel ResignationRequest { get; set; }

        public ResignationRequestSignatureModel RequestSignatureModel { get; set; }
        public List<EmployeeModel> DisclaimerMailingList { get; set; }
        public List<int> UserIdzForDisclaimer { get; set; }
        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

        public string DisclaimerSignatureLink { get; set; }

    }

    /// <summary>
    /// Final-stage thread for a day-of-rest compensation. Its signature model is the final type,
    /// and it has no separate final signature id or link.
    /// </summary>
    public class CompensationRequestFinalDayRestSendMailThread : RequestSendMailThread
    {


        public CompensationRequestForADayOfRestModel CompensationRequestForADayOfRest { get; set; }

        public CompensationRequestFinalDayRestSignatureModel RequestSignatureModel { get; set; }

        public List<EmployeeModel> EmployeeMailingFinalList { get; set; }

        public bool CompensationforADayofRestFinalRequired { get; set; }

        public List<int> UserIdzForFinal { get; set; }
        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    /// <summary>
    /// Carries both the normal and the final signature models, plus the final recipients and
    /// SignatureLinkFinal, so one object holds data for both stages.
    /// </summary>
    public class CompensationRequestForADayOfRestSendMailThread : RequestSendMailThread
    {
        public CompensationRequestForADayOfRestModel CompensationRequestForADayOfRest { get; set; }

        public CompensationRequestForADayOfRestSignatureModel RequestSignatureModel { get; set; }
        public CompensationRequestFinalDayRestSignatureModel RequestFinalSignatureModel { get; set; }

        public List<EmployeeModel> EmployeeMailingFinalList { get; set; }

        public bool CompensationforADayofRestFinalRequired { get; set; }

        public List<int> UserIdzForFinal { get; set; }

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

        public string SignatureLinkFinal { get; set; }

    }

    public class ChangeDayoffSendMailThread : RequestSendMailThread
    {
        public ChangeDayoffRequestModel ChangeDayOffRequest { get; set; }

        public ChangeDayoffRequestSignatureModel RequestSignatureModel { get; set; }

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    public class NewEmployeesSendMailThread : RequestSendMailThread
    {
        public NewEmployeesRequestModel NewEmployeesRequest { get; set; }

        public NewEmployeesRequestSignatureModel RequestSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    public class MasterRequestSendMailThread : RequestSendMailThread
    {
        public MasterRequestsModel MasterRequests { get; set; }

        public MasterRequestsSignatureModel MasterRequestsSignatureModel { get; set; }

        public int NextSignId { get; set; }

        public int StepNumber { get; set; }

    }
    /// <summary>
    /// Holds both a resignation and a combined vacation request model. The class does not say which
    /// one is filled, so either may be null.
    /// </summary>
    public class DisclaimerSendMailThread : RequestSendMailThread
    {
        public ResignationRequestModel resignationRequestModel { get; set; }

        public CombinedVacationsRequestModel vacationRequestModel { get; set; }

        public DisclaimerRequestSignatureModel RequestSignatureModel { get; set; }

        public long NextSignId { get; set; }

        public int StepNumber { get; set; }

    }

    /// <summary>
    /// Only the API master request and its signature model; there is no step number or next
    /// signature id.
    /// </summary>
    public class ApiMasterRequestsSendMailThread : RequestSendMailThread
    {
        public ApiMasterRequestsModel ApiMasterRequests { get; set; }

        public ApiMasterRequestsSignatureModel ApiMasterRequestsSignatureModel { get; set; }

    }

    /// <summary>
    /// Like ResignationSendMailThread, it adds disclaimer recipients and a link, plus
    /// UserIdZAfterTrack; NextSignId is long here.
    /// </summary>
    public class CombinedVacationSendMailThread : RequestSendMailThread
    {
        public CombinedVacationsRequestModel VacationRequest { get; set; }

        public CombinedVacationsRequestSignatureModel RequestSignatureModel { get; set; }
        public List<EmployeeModel> DisclaimerMailingList { get; set; }
        public List<int> UserIdzForDisclaimer { get; set; }
        public long NextSignId { get; set; }

        public List<int> UserIdZAfterTrack { get; set; }

        public int StepNumber { get; set; }

        public string DisclaimerSignatureLink { get; set; }

    }



}
