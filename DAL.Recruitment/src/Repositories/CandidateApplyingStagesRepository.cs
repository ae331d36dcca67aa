/*
 * Reads and updates the interview stages of candidates' job applications on a shared Entity
 * Framework context, using AutoMapper to convert between entities and models. No method in this
 * class calls SaveChanges, so the caller must save afterwards. SaveInterviewResult does most of
 * the work. It writes a stage detail's result and replaces its evaluations and the stage's files.
 * For any result other than Select, it stores the result on the stage and then either opens the
 * next stage by step number or marks the application as passed or failed. The listing methods
 * share one private query that filters by the search fields and projects into language-dependent
 * models. Each listing method then narrows that query by the invitation flag or pages it.
 */
using DALTATOArchitectureBase.Paging;
using AutoMapper;
using Models.Recruitment;
using Models.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using Models.Dashboard;

namespace DAL.Recruitment.Repositories
{
    public class CandidateApplyingStagesRepository : ICandidateApplyingStagesRepository
    {
        #region -- DL -- Repositories -- CandidateApplyingStages -- Definition --

        /// <summary>
        /// Every method works on this context. The adds, removals and state changes it receives
        /// stay pending until the caller saves the context.
        /// </summary>
        private readonly RecruitmentEntities _context;

        public CandidateApplyingStagesRepository(RecruitmentEntities context)
        {
            this._context = context;
        }

        #endregion

        #region -- DL -- CandidateApplyingStages -- Interface Implementation --
        public JobApplyingStageDetailModel GetJobApplyingStageDetailById(int detailId, Languages languageId)
        {
            // FirstOrDefault gives null when no detail has this code. The evaluations are loaded
            // eagerly so the mapped model carries them.
            return Mapper.Map<Rec_JobApplyingStageDetail, JobApplyingStageDetailModel>(_context.Rec_JobApplyingStageDetail.Include(p => p.Rec_JobApplyingStageEvaluation).FirstOrDefault(p => p.JobApplyingStageDetailCode == detailId));
        }

        public JobApplyingStageDetailModel GetJobApplyingStageById(int id, Languages languageId)
        {
            // Although the method takes a stage code, it returns one detail of that stage: the one
            // with the highest detail code. For example, with details 4, 9 and 12 on the stage,
            // detail 12 is mapped.
            return Mapper.Map<Rec_JobApplyingStageDetail, JobApplyingStageDetailModel>(_context.Rec_JobApplyingStageDetail.Include(p => p.Rec_JobApplyingStageEvaluation).OrderByDescending(p => p.JobApplyingStageDetailCode).FirstOrDefault(p => p.JobApplyingStageCode == id));
        }

        public List<JobApplyingStageFilesModel> GetJobApplyingStageFiles(int id)
        {
            // Returns every file row attached to the stage, or an empty list when there are none.
            return Mapper.Map<List<Rec_JobApplyingStageFiles>, List<JobApplyingStageFilesModel>>(_context.Rec_JobApplyingStageFiles.Where(p => p.JobApplyingStageCode == id).ToList());
        }

        public JobApplyingStagesModel GetJobApplyingStages(int id)
        {
            return Mapper.Map<Rec_JobApplyingStages, JobApplyingStagesModel>(_context.Rec_JobApplyingStages.FirstOrDefault(p => p.JobApplyingStageCode == id));
        }

        public List<JobApplyingStageDetailModel> GetJobApplyingStageLst(int id, Languages languageId)
        {
            // Returns all details of the stage with their evaluations, in no stated order.
            return Mapper.Map<List<Rec_JobApplyingStageDetail>, List<JobApplyingStageDetailModel>>(_context.Rec_JobApplyingStageDetail.Include(p => p.Rec_JobApplyingStageEvaluation).Where(p => p.JobApplyingStageCode == id).ToList());
        }

        public void UpdateJobApplyingStage(JobApplyingStagesModel model)
        {
            // First throws when no stage has the model's code. Only CandidateOpinion is copied
            // from the model, and the stage's other columns keep their stored values.
            var finalModel = _context.Rec_JobApplyingStages.First(p => p.JobApplyingStageCode == model.JobApplyingStageCode);
            finalModel.CandidateOpinion = model.CandidateOpinion;
            _context.Entry(finalModel).State = EntityState.Modified;
        }

        public void UpdateJobApplyingStage(JobApplyingStageDetailModel model)
        {
            // First throws when the stage is missing. Clearing SendInvetation moves the stage out
            // of GetCandidatesForInvitation and into GetCandidatesForInterviewResult.
            var finalModel = _context.Rec_JobApplyingStages.First(p => p.JobApplyingStageCode == model.JobApplyingStageCode);
            finalModel.SendInvetation = false;
            _context.Entry(finalModel).State = EntityState.Modified;

            // The detail model is inserted as a new row alongside any details the stage already
            // has.
            Rec_JobApplyingStageDetail currententityModel = Mapper.Map<JobApplyingStageDetailModel, Rec_JobApplyingStageDetail>(model);
            _context.Rec_JobApplyingStageDetail.Add(currententityModel);
        }

        public void SaveInterviewResult(JobApplyingStageDetailModel interviewResult)
        {/* Save Result of current interview */
            // Single throws unless exactly one detail has the code. SetValues then copies the
            // model's values, by matching property names, onto the tracked entity.
            var res = _context.Rec_JobApplyingStageDetail.Include(p => p.Rec_JobApplyingStageEvaluation).Single(p => p.JobApplyingStageDetailCode == interviewResult.JobApplyingStageDetailCode);
            _context.Entry(res).CurrentValues.SetValues(interviewResult);
            // The stored evaluations are removed and the loop below adds the model's evaluations,
            // so the model's list replaces them rather than merging with them.
            _context.Rec_JobApplyingStageEvaluation.RemoveRange(res.Rec_JobApplyingStageEvaluation);

            // All stored files of the stage are removed and then replaced by the model's files.
            var uploadedFiles = _context.Rec_JobApplyingStageFiles.Where(p => p.JobApplyingStageCode == interviewResult.JobApplyingStageCode);
            _context.Rec_JobApplyingStageFiles.RemoveRange(uploadedFiles);
            if (interviewResult.Rec_JobApplyingStageFiles != null)
            {
                // Each incoming file is stamped with this stage's code, so the new rows belong to
                // this stage whatever code they carried.
                interviewResult.Rec_JobApplyingStageFiles.ForEach(p => p.JobApplyingStageCode = interviewResult.JobApplyingStageCode);
            }
            var rec_JobApplyingStageFiles = Mapper.Map<List<JobApplyingStageFilesModel>, List<Rec_JobApplyingStageFiles>>(interviewResult.Rec_JobApplyingStageFiles);
            _context.Rec_JobApplyingStageFiles.AddRange(rec_JobApplyingStageFiles);

            foreach (var item in interviewResult.JobApplyingStageEvaluations)
            {
                var evaluation = Mapper.Map<JobApplyingStageEvaluationModel, Rec_JobApplyingStageEvaluation>(item);

                res.Rec_JobApplyingStageEvaluation.Add(evaluation);

            }
            // Brings the context's tracked state up to date with the edits to res and its
            // evaluation collection before the queries below run.
            _context.ChangeTracker.DetectChanges();

            /* Validate if Candidate can go to next Phase */
            if (res.ResultStatus != (byte)ResultStatusType.Select)
            {
                // A result of Select leaves the stage and the application unchanged. Any other
                // result is copied to the stage's TestResult.
                Rec_JobApplyingStages currentInterview = _context.Rec_JobApplyingStages.Single(p => p.JobApplyingStageCode == interviewResult.JobApplyingStageCode);

                /* Save Result of current interview */
                currentInterview.TestResult = res.ResultStatus;
                _context.Entry(currentInterview).State = EntityState.Modified;

                // The application is found by candidate and job together. Single throws if there
                // is no match or more than one.
                var JobApplication = _context.Rec_ApplyForJob.Single(p => p.ForeignerUserCode == currentInterview.ForeignerUserCode && p.RecruitJobCode == currentInterview.RecruitJobCode);

                if (res.ResultStatus == (byte)ResultStatusType.Passed)
                {
                    /* Get Next Interivew Stage Code (based on current interview Step number ) */
                    var currentStepNumber = _context.Rec_ForeignerJobStages
                                                .Where(p => p.PersonalInterviewStageCode == currentInterview.PersonalInterviewStageCode && p.RecruitJobCode == currentInterview.RecruitJobCode && p.ForeignerUserCode == currentInterview.ForeignerUserCode)
                                                .Select(p => p.StepNumber).FirstOrDefault();

                    // The next stage is the one with the lowest step number above the current
                    // step. For example, with steps 1, 2 and 4 and the current stage at step 2,
                    // the stage at step 4 is chosen.
                    var nextInterviewStageCode = _context.Rec_ForeignerJobStages
                                                    .Where(p => p.RecruitJobCode == currentInterview.RecruitJobCode && p.ForeignerUserCode == currentInterview.ForeignerUserCode && p.StepNumber > currentStepNumber)
                                                    .OrderBy(p => p.StepNumber)
                                                    .Select(p => p.PersonalInterviewStageCode).FirstOrDefault();
                    // FirstOrDefault yields 0 when no later step exists, so the else branch
                    // handles a pass at the last stage.
                    if (nextInterviewStageCode > 0)
                    {
                        // The next stage's NeedInvatition flag becomes the new stage's
                        // SendInvetation. That flag decides which listing shows the new stage.
                        var sendInteviewInvitation = _context.Rec_PersonalInterviewStages.Single(p => p.PersonalInterviewStageCode == nextInterviewStageCode).NeedInvatition;

                        var newInterview = new JobApplyingStagesModel()
                        {
                            RecruitJobCode = currentInterview.RecruitJobCode,
                            PersonalInterviewStageCode = nextInterviewStageCode,
                            ForeignerUserCode = currentInterview.ForeignerUserCode,

                            SendInvetation = sendInteviewInvitation
                        };
                        if (!sendInteviewInvitation)
                        {
                            // When no invitation is needed, the new stage gets its first detail
                            // right away. That detail is stamped with the current result's
                            // modifier and modification date: a null ModifiedBy becomes 0, and a
                            // null date becomes DateTime's default value.
                            newInterview.JobApplyingStageDetails.Add(new JobApplyingStageDetailModel() { CreatedBy = interviewResult.ModifiedBy ?? 0, CreationDate = interviewResult.ModificationDate.GetValueOrDefault(), CreationDateHijri = interviewResult.ModificationDateHijri, });
                        }
                        var finalNewInterview = Mapper.Map<JobApplyingStagesModel, Rec_JobApplyingStages>(newInterview);
                        // After the new stage is queued, the application's current stage is moved
                        // to it.
                        _context.Rec_JobApplyingStages.Add(finalNewInterview);

                        /* Update Job Application */
                        JobApplication.PersonalInterviewStageCode = nextInterviewStageCode;
                    }
                    else
                    {
                        JobApplication.PassedStages = 2;   // Passed
                    }
                }

                else if (res.ResultStatus == (byte)ResultStatusType.Failed)
                {
                    JobApplication.PassedStages = 1; //Failed
                }

                // Results other than Passed and Failed change no field on the application, but the
                // application is still marked as modified.
                _context.Entry(JobApplication).State = EntityState.Modified;
            }
        }

        public byte? GetGeneralTypeForRecJob(int JobApplyingStageCode)
        {
            var JobApplyingStage = _context.Rec_JobApplyingStages.FirstOrDefault(p => p.JobApplyingStageCode == JobApplyingStageCode);
            // Makes two queries, first the stage and then its recruit job, and returns that job's
            // GeneralTypeCode.
            return _context.Rec_RecruitJob.FirstOrDefault(p => p.RecruitJobCode == JobApplyingStage.RecruitJobCode).GeneralTypeCode;
        }


        #endregion

        /// <summary>
        /// Stages whose invitation is still to be sent (SendInvetation set).
        /// </summary>
        public IEnumerable<CandidateApplyingStagesModel> GetCandidatesForInvitation(Languages languageId, CandidateApplyingStagesSearch search)
        {
            // Filters the shared projection to stages whose invitation flag is set and runs the
            // query at once.
            return GetCandidateApplyingStagesQuerable(languageId, search).Where(p => p.SendInvitation).ToList();
        }

        public List<CandidateApplyingStagesModel> GetCandidatpplyingStages(Languages languageId, CandidateApplyingStagesSearch search)
        {
            return GetCandidateApplyingStagesQuerable(languageId, search).ToList();
        }

        /// <summary>
        /// Stages whose invitation went out, waiting for or holding an interview result.
        /// </summary>
        public PagingResult<CandidateApplyingStagesModel> GetCandidatesForInterviewResult(Languages languageId, CandidateApplyingStagesSearch search, PagingRequest pagingRequest)
        {
            // The paging is applied to the ordered query, so each page follows the descending
            // stage code order.
            return GetCandidateApplyingStagesQuerable(languageId, search).Where(p => !p.SendInvitation).ToPagingResult(pagingRequest);
        }

        /// <summary>
        /// The applying stages narrowed by the search fields that are set; SrchInvetationSent keeps
        /// only stages whose invitation went out, SrchResultStatus 0 the stages with no result yet.
        /// </summary>
        private IQueryable<CandidateApplyingStagesModel> GetCandidateApplyingStagesQuerable(Languages languageId, CandidateApplyingStagesSearch search)
        {
            // A null search becomes an empty search object, so every filter below can read its
            // fields directly.
            search = search ?? new CandidateApplyingStagesSearch();
            // Quick search applies only when its flag is set and the text is not empty.
            var quickSearch = search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch);
            // Wrapping in commas makes Contains match whole entries of the comma-separated
            // UserCodeResponsibleEvaluation list. For example, user "5" becomes ",5,", which
            // matches ",3,5,8," but not ",15,".
            var userCode = "," + search.StrUserCode + ",";
            // Each filter takes the form "field unset or equal", so a search field left null keeps
            // every row. A null TestResult is compared as 0.
            var stages = _context.Rec_JobApplyingStages
                .Where(p => search.SrchRecruitJobCode == null || p.RecruitJobCode == search.SrchRecruitJobCode)
                .Where(p => search.SrchPersonalInterviewStagesCode == null || p.PersonalInterviewStageCode == search.SrchPersonalInterviewStagesCode)
                .Where(p => search.SrchForeignerUserCode == null || p.ForeignerUserCode == search.SrchForeignerUserCode)
                .Where(p => search.SrchResultStatus == null || (p.TestResult ?? 0) == search.SrchResultStatus)
                .Where(p => !search.SrchInvetationSent || !p.SendInvetation)
                .Where(p => string.IsNullOrEmpty(search.StrUserCode) || ("," + p.Rec_RecruitJob.UserCodeResponsibleEvaluation + ",").Contains(userCode))
                .Where(p => !quickSearch || p.ForeignerUser.Name.Contains(search.SrchQuickSearch) || p.ForeignerUser.Arabic_Name.Contains(search.SrchQuickSearch)
                            || p.Rec_PersonalInterviewStages.Name.Contains(search.SrchQuickSearch) || p.Rec_PersonalInterviewStages.Arabic_Name.Contains(search.SrchQuickSearch));
            // The candidate's first recruit employee row supplies gender, country and city. Rows
            // come out with the highest stage code first.
            return from p in stages
                   let employee = _context.Rec_RecruitEmployee.FirstOrDefault(e => e.ForeignerUserCode == p.ForeignerUserCode)
                   orderby p.JobApplyingStageCode descending
                   select new CandidateApplyingStagesModel
                   {
                       // ApplyForJobCode comes from a subquery on job and candidate, and is 0 when
                       // no application matches. Name fields use the Arabic columns when the
                       // language is Arabic and the English columns otherwise.
                       JobApplyingStageCode = p.JobApplyingStageCode,
                       ForeignerUserCode = p.ForeignerUserCode,
                       RecruitJobCode = p.RecruitJobCode,
                       ApplyForJobCode = _context.Rec_ApplyForJob.Where(a => a.RecruitJobCode == p.RecruitJobCode && a.ForeignerUserCode == p.ForeignerUserCode)
                                                                 .Select(a => a.ApplyForJobCode).FirstOrDefault(),
                       CandidateNmae = languageId == Languages.Arabic ? p.ForeignerUser.Arabic_Name : p.ForeignerUser.Name,
                       CandidatePhone = p.ForeignerUser.PhoneNumber,
                       GenderCode = employee.GenderCode,
                       CountryName = languageId == Languages.Arabic ? employee.Country.Arabic_Name : employee.Country.Name,
                       CityName = languageId == Languages.Arabic ? employee.City.Arabic_Name : employee.City.Name,
                       JobPositionName = languageId == Languages.Arabic ? p.Rec_RecruitJob.Position.Arabic_Name : p.Rec_RecruitJob.Position.Name,
                       SendInvitation = p.SendInvetation,
                       SendToManger = p.SendToManger,
                       TestResult = p.TestResult,
                       CandidateOpinion = p.CandidateOpinion,
                       PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                       PersonalInterviewStageName = languageId == Languages.Arabic ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name
                   };
        }
    }
}
