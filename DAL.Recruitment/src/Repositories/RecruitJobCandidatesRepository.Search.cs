using System.Collections.Generic;
using System.Linq;
using DALTATOArchitectureBase.Paging;
using Models.Base;
using Models.Recruitment;

namespace DAL.Recruitment.Repositories
{
    /// <summary>
    /// The candidate searches of RecruitJobCandidatesRepository: the submitted applications of a job
    /// with the candidate's data, narrowed by the search fields that are set.
    /// </summary>
    public partial class RecruitJobCandidatesRepository
    {
        private IQueryable<RecruitJobCandidatesModel> GetCandidateQuerable(Languages languageId, RecruitJobCandidatesSearch search)
        {
            search = search ?? new RecruitJobCandidatesSearch();
            var quickSearch = search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch);
            var userCode = "," + search.StrUserCode + ",";
            var applications = _context.Rec_ApplyForJob.Where(p => p.IsSubmitted)
                .Where(p => search.SrchRecruitJobCode == null || p.RecruitJobCode == search.SrchRecruitJobCode)
                .Where(p => search.SrchForeignerUserCode == null || p.ForeignerUserCode == search.SrchForeignerUserCode)
                .Where(p => search.SrchKillerQuestion == null || p.killerQuestion == search.SrchKillerQuestion)
                .Where(p => search.SrchEvaluationStatus == null || p.EvaluationStatus == search.SrchEvaluationStatus)
                .Where(p => search.SrchHaveOffers == null || (p.HaveOffers ?? false) == search.SrchHaveOffers)
                .Where(p => search.SrchHiredStatusCode == null || (search.SrchHiredStatusCode == 1) == (p.IsHired ?? false))
                .Where(p => search.SrchAnswerGradeFrom == null || p.TotalGrade >= search.SrchAnswerGradeFrom)
                .Where(p => search.SrchAnswerGradeTo == null || p.TotalGrade <= search.SrchAnswerGradeTo)
                .Where(p => search.SrchFromDate == null || p.SubmissionDate >= search.SrchFromDate)
                .Where(p => search.SrchToDate == null || p.SubmissionDate <= search.SrchToDate)
                .Where(p => string.IsNullOrEmpty(search.StrUserCode) || ("," + p.Rec_RecruitJob.UserCodeResponsibleEvaluation + ",").Contains(userCode))
                .Where(p => !quickSearch || p.ForeignerUser.Name.Contains(search.SrchQuickSearch) || p.ForeignerUser.Arabic_Name.Contains(search.SrchQuickSearch)
                            || p.Rec_RecruitJob.Position.Name.Contains(search.SrchQuickSearch) || p.Rec_RecruitJob.Position.Arabic_Name.Contains(search.SrchQuickSearch));
            return from p in applications
                   let employee = _context.Rec_RecruitEmployee.FirstOrDefault(e => e.ForeignerUserCode == p.ForeignerUserCode)
                   orderby p.SubmissionDate descending
                   select new RecruitJobCandidatesModel
                   {
                       ForeignerUserCode = p.ForeignerUserCode,
                       RecruitJobCode = p.RecruitJobCode,
                       ApplyForJobCode = p.ApplyForJobCode,
                       CandidateNmae = languageId == Languages.Arabic ? p.ForeignerUser.Arabic_Name : p.ForeignerUser.Name,
                       CandidatePhone = p.ForeignerUser.PhoneNumber,
                       GenderCode = employee.GenderCode,
                       CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                       CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                       JobPositionName = languageId == Languages.Arabic ? p.Rec_RecruitJob.Position.Arabic_Name : p.Rec_RecruitJob.Position.Name,
                       EvaluationStatus = p.EvaluationStatus,
                       CandidateTotalGrade = p.TotalGrade ?? 0,
                       TotalQuestionGrade = p.Rec_RecruitJob.Rec_RecruitJobQuestion.Sum(q => q.QuestionGrade) ?? 0,
                       SendEmailEvalStatus = p.SendEmailEvalStatus,
                       KillerQuestion = p.killerQuestion,
                       IsHired = p.IsHired,
                       HaveOffers = p.HaveOffers,
                       IsInternal = p.IsInternal,
                       JobHaveQuestion = p.HaveQuestion,
                       SubmissionDate = p.SubmissionDate,
                       GeneralTypeCode = p.Rec_RecruitJob.GeneralTypeCode,
                       UserCodeResponsibleEvaluation = p.Rec_RecruitJob.UserCodeResponsibleEvaluation,
                       JobOfferCode = _context.Rec_JobOffer.Where(o => o.RecruitJobCode == p.RecruitJobCode && o.ForeignerUserCode == p.ForeignerUserCode)
                                                           .Select(o => o.JobOfferCode).DefaultIfEmpty(0).Max()
                   };
        }

        /// <summary>
        /// Candidates who passed every interview stage (PassedStages 2) and are not hired yet. When the
        /// offer goes through a hire request, only the candidates whose request was approved.
        /// </summary>
        public PagingResult<RecruitJobCandidatesModel> GetCandidatesForJobOffer(Languages languageId, RecruitJobCandidatesSearch search, List<int> ForeignerUsersCodeHaveApprovalReq, bool isByHireCandidateRequest, PagingRequest pagingRequest)
        {
            var approved = ForeignerUsersCodeHaveApprovalReq ?? new List<int>();
            var passed = _context.Rec_ApplyForJob.Where(p => p.PassedStages == 2 && p.IsHired != true)
                                                 .Select(p => new { p.RecruitJobCode, p.ForeignerUserCode });
            return GetCandidateQuerable(languageId, search)
                .Where(c => passed.Any(p => p.RecruitJobCode == c.RecruitJobCode && p.ForeignerUserCode == c.ForeignerUserCode))
                .Where(c => !isByHireCandidateRequest || approved.Contains(c.ForeignerUserCode))
                .ToPagingResult(pagingRequest);
        }

        public IEnumerable<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search)
        {
            return GetCandidatesForHireQuerable(languageId, search).ToList();
        }

        public PagingResult<RecruitJobCandidatesModel> GetCandidatesForHire(Languages languageId, RecruitJobCandidatesSearch search, PagingRequest pagingRequest)
        {
            return GetCandidatesForHireQuerable(languageId, search).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// Candidates who have a job offer for the job.
        /// </summary>
        private IQueryable<RecruitJobCandidatesModel> GetCandidatesForHireQuerable(Languages languageId, RecruitJobCandidatesSearch search)
        {
            return GetCandidateQuerable(languageId, search).Where(c => c.HaveOffers == true);
        }
    }
}
