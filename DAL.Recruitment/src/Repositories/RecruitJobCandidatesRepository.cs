/*
 * Answers candidate and job-application queries: candidate searches, a candidate's name, email and
 * profile, job offers, interview stages and position codes. Most methods query the caller-supplied
 * RecruitmentEntities context, while GetOnlineJobOffer also runs SQL through DapperDataLayer on
 * the same connection string to filter offers by a configuration switch and workflow approvals.
 * The single-candidate lookups return the first match or null.
 */
using DAL.Base45;
using Models.Base;
using Models.Recruitment;
using DALTATOArchitectureBase.Paging;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public partial class RecruitJobCandidatesRepository : IRecruitJobCandidatesRepository
    {
        /// <summary>
        /// Owned by the caller and shared by every query here; its connection string also feeds the
        /// Dapper queries.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public RecruitJobCandidatesRepository(RecruitmentEntities context)
        {
            _context = context;
        }
        /// <summary>
        /// Both overloads share the query from GetCandidateQuerable; this one loads every match,
        /// and the next one pages it with the request.
        /// </summary>
        public IEnumerable<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search)
        {
            return GetCandidateQuerable(languageId, search).ToList();
        }

        public PagingResult<RecruitJobCandidatesModel> GetCandidates(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest)
        {
            return GetCandidateQuerable(languageId, search).ToPagingResult(pagingRequest);
        }
        public string GetCandidateName(int foreignerUserCode, Languages languageId)
        {
            // Arabic picks the user's Arabic_Name and any other language Name; the result is null
            // when no employee has this user code.
            return _context.Rec_RecruitEmployee.Where(p => p.ForeignerUserCode == foreignerUserCode).Select(p =>  languageId == Languages.Arabic? p.ForeignerUser.Arabic_Name:p.ForeignerUser.Name ).FirstOrDefault();
        }
        public RecruitEmployeeModel GetCandidateNameAndEmail(int foreignerUserCode)
        {
           // Both names are returned regardless of language so the caller can choose; the result
           // is null when no employee matches.
           return _context.Rec_RecruitEmployee.Where(p => p.ForeignerUserCode == foreignerUserCode).Select(p => new RecruitEmployeeModel()
            {
                Arabic_Name= p.ForeignerUser.Arabic_Name,
                Name = p.ForeignerUser.Name,
                Email = p.ForeignerUser.Email
                
                
            }).FirstOrDefault();
        }

        public RecruitEmployeeModel GetCandidateDetials(int foreignerUserCode, Languages languageId)
        {
            // Flattens the employee, its user and its lookup tables into one model; each lookup
            // name follows the Arabic-or-Name rule, and the result is null when no employee
            // matches.
            return _context.Rec_RecruitEmployee.Where(p => p.ForeignerUserCode == foreignerUserCode).Select(p => new RecruitEmployeeModel()
            {
                RecruitEmployeeCode = p.RecruitEmployeeCode,
                ForeignerUserCode = p.ForeignerUserCode,
                Arabic_Name = p.ForeignerUser.Arabic_Name,
                Name = p.ForeignerUser.Name,
                Email = p.ForeignerUser.Email,
                PhoneNumber = p.ForeignerUser.PhoneNumber,
                PersonalPhoto = p.ForeignerUser.PersonalPhoto,

                IdentityNumber = p.IdentityNumber,
                BirthDate = p.BirthDate,
                GenderCode = p.GenderCode,
                NationalityCode = p.NationalityCode,
                NationalityName = languageId == Languages.Arabic ? p.Nationality.Arabic_Name : p.Nationality.Name,
                CountryName = languageId == Languages.Arabic ? p.Country.Arabic_Name : p.Country.Name,
                CityName = languageId == Languages.Arabic ? p.City.Arabic_Name : p.City.Name,
                VisaStatusName = languageId == Languages.Arabic ? p.Rec_VisaStatus.Arabic_Name : p.Rec_VisaStatus.Name,
                MaritalStatusName = languageId == Languages.Arabic ? p.MaritalStatu.Arabic_Name : p.MaritalStatu.Name,
                MilitaryStatusName = languageId == Languages.Arabic ? p.Military.Arabic_Name : p.Military.Name,
                DrivingLicenseIssuePlace = p.DrivingLicenseIssuePlace,
                CVFilePath = p.CVFilePath,
                MilitaryCode = p.MilitaryCode,
                MaritalCode = p.MaritalCode,
                CityCode = p.CityCode,
                CountryCode = p.CountryCode
            }).FirstOrDefault();
        }

        public int? GetMaxTotalGrade(int recruitJobCode)
        {
            return _context.Rec_RecruitJobQuestion.Where(p => p.RecruitJobCode == recruitJobCode).Sum(p => p.QuestionGrade);
        }
   
        public  List<JobOfferModel> GetOnlineJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode )
        {
           // The offers come from GetJobOffer first; the filter below applies only when the
           // configuration switch is on.
           var result= GetJobOffer(languageId, recruitJobCode, foreignerUserCode);
            // Convert.ToBoolean accepts "True" or "False" in any case and treats a missing row
            // (null) as false, so without the key all offers are returned; any other text throws
            // FormatException.
            if (System.Convert.ToBoolean(DapperDataLayer.Query<string>(_context.Database.Connection.ConnectionString, "select ConfigValue from ConfigParameter where ConfigKey='AddingJobOfferRequest'", null).FirstOrDefault()))
            {
                var resultNew =new List<JobOfferModel>();

                foreach (var item in result)
                {
                    // One count query per offer counts its workflow requests whose master request
                    // has DepartmentApproval = 1. For example, offers 5 and 6 with counts 2 and 0
                    // leave only offer 5, in the original order.
                    var requestsAccepted = DapperDataLayer.Query<int>(_context.Database.Connection.ConnectionString, @"select Count(*) from WF_JobOfferRequests inner join WF_MasterRequests
                        on WF_MasterRequests.MasterRequestCode=WF_JobOfferRequests.MasterRequestCode where JobOfferCode=@JobOfferCode and WF_MasterRequests.DepartmentApproval=1",
                        new Dictionary<string, object> { { "JobOfferCode", item.JobOfferCode } }).FirstOrDefault();
                    if (requestsAccepted > 0)
                    {
                       resultNew.Add(item);
                    }
                }
                return resultNew;

            }

           return  result;
        }
        public List<JobOfferModel> GetJobOffer(Languages languageId, int recruitJobCode, int foreignerUserCode)
        { 
            // Include loads each offer's Rec_JobOfferDetail rows in the same query, and ToList
            // runs it before AutoMapper maps the in-memory list.
            return AutoMapper.Mapper.Map<List<Rec_JobOffer>, List<JobOfferModel>>(_context.Rec_JobOffer.Include(p => p.Rec_JobOfferDetail).Where(p => p.RecruitJobCode == recruitJobCode
            && p.ForeignerUserCode == foreignerUserCode).ToList());
        
        }
        public List<JobApplyingStagesModel> GetJobApplyingStages(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            // ToList before Select is required because the statement-bodied lambda cannot become
            // an expression tree, and the Includes load the navigations it reads; here English
            // selects Name and any other language Arabic_Name.
            return _context.Rec_JobApplyingStages.Include(p=>p.Rec_PersonalInterviewStages).Include(p=>p.ForeignerUser).Include(p=>p.Rec_RecruitJob).Include(p=>p.Rec_RecruitJob.Position).Where(p => p.RecruitJobCode == recruitJobCode
            && p.ForeignerUserCode == foreignerUserCode).ToList().Select(x=> { return new JobApplyingStagesModel()
            {
                JobApplyingStageCode = x.JobApplyingStageCode,
                PersonalInterviewStageCode=x.PersonalInterviewStageCode,
                PersonalInterviewStageName=languageId== Languages.English?x.Rec_PersonalInterviewStages.Name: x.Rec_PersonalInterviewStages.Arabic_Name,
                SendInvetation= x.SendInvetation,
                TestResult= x.TestResult,
                NeedCandidateOpinion=x.Rec_PersonalInterviewStages.NeedCandidateOpinion,
                CandidateOpinion=x.CandidateOpinion,
                CandidateNmae=languageId== Languages.English?x.ForeignerUser.Name:x.ForeignerUser.Arabic_Name,
                RecruitJobName=languageId== Languages.English?x.Rec_RecruitJob.Position.Name: x.Rec_RecruitJob.Position.Arabic_Name
            }; }).ToList();
        
        }
        public int GetMaxJobOffercode(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            // Max over an empty set of offers has no int value, so the caller needs at least one
            // offer for this job and user.
            return _context.Rec_JobOffer.Where(p => p.RecruitJobCode == recruitJobCode
            && p.ForeignerUserCode == foreignerUserCode).Select(p=>p.JobOfferCode).Max();
        }
        public List<string> GetRecruitJobPositionCodeList(Languages languageId,int recruitJobCode)
        {
            // Collects the PositionCode of each job row with this code, giving an empty list when
            // none match.
            var newList= _context.Rec_RecruitJob.Where(p=>p.RecruitJobCode==recruitJobCode).Select(p => p.PositionCode).ToList();
            if (newList == null)
            {
                newList = new List<string>();
            }
            return newList;
        }
        public void EditForeignerUser(int foreignerUserCode, string name, string arabic_Name)
        {
            var item = _context.ForeignerUsers.Where(p => p.ForeignerUserCode == foreignerUserCode).FirstOrDefault();
          throw new NotImplementedException();
        }
      
    }
}
