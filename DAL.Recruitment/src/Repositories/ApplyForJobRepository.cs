/*
 * Reads and updates job applications (Rec_ApplyForJob) and the interview-stage rows linked to
 * them, all through one RecruitmentEntities context passed in at construction. Entities become
 * models either through AutoMapper or through LINQ projections that pick Arabic or English names
 * from languageId. Accepting a candidate in UpdateEvaluationStatus seeds that candidate's own
 * stage list and a first applying-stage row. UpdateForeignerJobStages later replaces that list and
 * moves the current stage, and OverrideInvitation reads those rows back to show invitation
 * details. Only Add saves; every other write only records changes in the context, so they reach
 * the database when SaveChanges is called on it.
 */
using AutoMapper;
using Models.Base;
using Models.Recruitment;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DALTATOArchitectureBase.Paging;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.Common;
using System.Data.Entity;
using DALTATOWeb.Helper;
using AutoMapper.QueryableExtensions;

namespace DAL.Recruitment.Repositories
{
    public class ApplyForJobRepository: IApplyForJobRepository
    {
        /// <summary>
        /// Every method shares this context. Entities loaded through it stay tracked, so the update
        /// methods can set fields and mark the entities Modified without attaching them again.
        /// </summary>
        private readonly RecruitmentEntities _context;
        public ApplyForJobRepository(RecruitmentEntities context)
        {
            _context = context;
        }

        /// <summary>
        /// Looks the row up by ApplyForJobCode; languageId is not used. When no row matches, the
        /// null result is passed to Mapper.Map.
        /// </summary>
        public ApplyForJobModel GetById(int id, Languages languageId)
        {
            return Mapper.Map<Rec_ApplyForJob, ApplyForJobModel>
                (_context.Rec_ApplyForJob.FirstOrDefault(p => p.ApplyForJobCode == id));
        }

        /// <summary>
        /// Throws on every call, as do AddRange, RemoveRange and the paged GetAll.
        /// </summary>
        public IEnumerable<ApplyForJobModel> GetAll(Languages languageId)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps the model to a new entity and saves immediately. It is the only method here that
        /// calls SaveChanges itself.
        /// </summary>
        public void Add(ApplyForJobModel entityModel)
        {
            var entity = Mapper.Map<ApplyForJobModel, Rec_ApplyForJob>(entityModel);
            _context.Rec_ApplyForJob.Add(entity);
            _context.SaveChanges();
        }

        public void AddRange(IEnumerable<ApplyForJobModel> entitiesModels)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds the row by the pair RecruitJobCode and ForeignerUserCode, not by ApplyForJobCode.
        /// Single throws when no row or more than one row matches that pair. Only the six
        /// submission and grading fields below are copied; every other column keeps its stored
        /// value.
        /// </summary>
        public void Edit(ApplyForJobModel entityModel)
        {
            var entityExisting = _context.Rec_ApplyForJob.Single(p => p.RecruitJobCode == entityModel.RecruitJobCode
               && p.ForeignerUserCode == entityModel.ForeignerUserCode);

            entityExisting.IsSubmitted = entityModel.IsSubmitted;
            entityExisting.SubmissionDate = entityModel.SubmissionDate;
            entityExisting.SubmissionDateHijri = entityModel.SubmissionDateHijri;
            entityExisting.TotalGrade = entityModel.TotalGrade;
            entityExisting.HaveQuestion = entityModel.HaveQuestion;
            entityExisting.killerQuestion = entityModel.killerQuestion;
            _context.Entry(entityExisting).State = EntityState.Modified;
        }

        /// <summary>
        /// Removes the row with this ApplyForJobCode from the context; the delete is written on the
        /// next SaveChanges.
        /// </summary>
        public void Remove(int id)
        {
            var entity = _context.Rec_ApplyForJob.FirstOrDefault(p => p.ApplyForJobCode == id);
            _context.Rec_ApplyForJob.Remove(entity);
        }

        public void RemoveRange(IEnumerable<ApplyForJobModel> entitiesModels)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the application that one user made for one job, matched on the same pair that
        /// Edit uses.
        /// </summary>
        public ApplyForJobModel GetByAppliedJob(int foreignerUserCode, int recruitJobCode)
        {
            return Mapper.Map<Rec_ApplyForJob, ApplyForJobModel>
                (_context.Rec_ApplyForJob.FirstOrDefault(p => p.RecruitJobCode == recruitJobCode
               && p.ForeignerUserCode == foreignerUserCode));
        }

        /// <summary>
        /// Hiring details are kept as a series of rows. This returns only the newest one, the row
        /// with the highest HirinigDetailCode, or null when the application has none. The
        /// reject-reason name and each required-file name come in Arabic when languageId is Arabic
        /// and in English otherwise.
        /// </summary>
        public HirinigDetailsModel GetHirinigDetails(int applyForJobCode, Languages languageId)
        {
            return _context.Rec_HirinigDetails
                .Where(p => p.ApplyForJobCode == applyForJobCode)
                .OrderByDescending(p => p.HirinigDetailCode)
                .Select(p => new HirinigDetailsModel
                {
                    ApplyForJobCode = p.ApplyForJobCode,
                    HireResult = p.HireResult,
                    RejectHiringCode = p.RejectHiringCode,
                    HirinigDate = p.HirinigDate,
                    HirinigDateHijri = p.HirinigDateHijri,
                    RejectHiringName = languageId == Languages.Arabic ? p.Rec_ReasonsRejectHiring.Arabic_Name : p.Rec_ReasonsRejectHiring.Name,
                    Note  = p.Note,
                    HirinigRequiredFiles = p.Rec_HirinigRequiredFiles.Select(x => new HirinigRequiredFilesModel
                    {
                        HirinigRequiredFileCode = x.HirinigRequiredFileCode,
                        HirinigDetailCode = x.HirinigDetailCode,
                        RecruitRequiredFileCode = x.RecruitRequiredFileCode,
                        RequiredFileName = languageId == Languages.Arabic ? x.Rec_RecruitRequiredFiles.Arabic_Name : x.Rec_RecruitRequiredFiles.Name,
                        FileName  = x.Rec_RecruitRequiredFiles.FileName
                    }).ToList()
                }).FirstOrDefault();
        }

        /// <summary>
        /// Applies one evaluation to a batch of applications. The status comes from the first model
        /// in the list and is written to every matched row, while SendEmailEvalStatus is taken per
        /// row from the model with the same ApplyForJobCode. Codes with no stored row are skipped
        /// because the loop runs over rows loaded from the database. An empty list gives a null
        /// status and no rows to change.
        /// </summary>
        public void UpdateEvaluationStatus(List<ApplyForJobModel> lstRecruitJobCandidates, DateTime currentDate, string currentDateHijri, int userCode)
        {

            var ids = lstRecruitJobCandidates.Select(x => x.ApplyForJobCode).ToList();
            var applyForJobs = _context.Rec_ApplyForJob.Where(p => ids.Contains(p.ApplyForJobCode)).ToList();
            byte? evaluationStatus = lstRecruitJobCandidates.Select(p => p.EvaluationStatus).FirstOrDefault();

            foreach (var applyForJob in applyForJobs)
            {
                // The job's first interview stage is the one with the lowest StepNumber. It is
                // null when the job has no stages, so a job must have stages before a candidate
                // can be accepted.
                var personalInterviewStage = _context.Rec_RecruitJobStages.Where(p => p.RecruitJobCode == applyForJob.RecruitJobCode).OrderBy(p => p.StepNumber).Select(p => new PersonalInterviewStagesModel
                {
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    NeedInvatition = p.Rec_PersonalInterviewStages.NeedInvatition
                }).FirstOrDefault();

                // Each loaded row was selected by a code taken from this list, so a model with the
                // same ApplyForJobCode is present.
                applyForJob.SendEmailEvalStatus = lstRecruitJobCandidates.FirstOrDefault(p => p.ApplyForJobCode == applyForJob.ApplyForJobCode).SendEmailEvalStatus;
                

                applyForJob.EvaluationStatus = evaluationStatus;
                applyForJob.EvaluationDate = currentDate;
                applyForJob.EvaluationDateHijri = currentDateHijri;

                // GetValueOrDefault turns a null status into 0, so this branch runs only for a
                // status equal to Accepted. For any other status the row just gets the status and
                // evaluation dates.
                if (evaluationStatus.GetValueOrDefault() == (byte)EvaluationStatus.Accepted)
                {
                    // The accepted candidate starts at the job's first stage, and an
                    // applying-stage row for that stage is queued.
                    applyForJob.PersonalInterviewStageCode = personalInterviewStage.PersonalInterviewStageCode;
                    var jobApplyingStageModel = new JobApplyingStagesModel()
                    {
                        RecruitJobCode = applyForJob.RecruitJobCode,
                        PersonalInterviewStageCode = personalInterviewStage.PersonalInterviewStageCode.GetValueOrDefault(),
                        ForeignerUserCode = applyForJob.ForeignerUserCode,
                        SendInvetation = personalInterviewStage.NeedInvatition
                    };
                    // When the stage needs no invitation, a detail row stamped with the acting
                    // user and the current dates is created now. When the stage does need one, no
                    // detail is added here, and OverrideInvitation reads invitation data only from
                    // such detail rows.
                    if (personalInterviewStage.NeedInvatition == false)
                    {
                        jobApplyingStageModel.JobApplyingStageDetails.Add(new JobApplyingStageDetailModel {
                            CreatedBy = userCode,
                            CreationDate = currentDate,
                            CreationDateHijri = currentDateHijri
                            });
                    }
                    var jobApplyingStage = Mapper.Map<JobApplyingStagesModel, Rec_JobApplyingStages>(jobApplyingStageModel);
                    _context.Rec_JobApplyingStages.Add(jobApplyingStage);

                    // Copies every stage configured for the job into this candidate's own stage
                    // list, keeping StepNumber and the responsible-interviewer string. Later edits
                    // through UpdateForeignerJobStages therefore change this candidate's list
                    // only.
                    var lstRec_RecruitJobStages = _context.Rec_RecruitJobStages.Where(p => p.RecruitJobCode == applyForJob.RecruitJobCode).ToList();
                    foreach (var item in lstRec_RecruitJobStages)
                    {
                        var newAddJobStage = new Rec_ForeignerJobStages();
                        newAddJobStage.ForeignerUserCode = applyForJob.ForeignerUserCode;
                        newAddJobStage.RecruitJobCode = applyForJob.RecruitJobCode;
                        newAddJobStage.PersonalInterviewStageCode = item.PersonalInterviewStageCode;
                        newAddJobStage.StepNumber = item.StepNumber;
                        newAddJobStage.UserCodeResponsibleInterview = item.UserCodeResponsibleInterview;
                        _context.Rec_ForeignerJobStages.Add(newAddJobStage);
                    }
                }

                // The row is marked Modified whether or not the candidate was accepted.
                _context.Entry(applyForJob).State = EntityState.Modified;
            }
        }

        /// <summary>
        /// Lists one user's applications with display names. WorkSiteName joins country and city as
        /// "Country - City", and HaveQuestions is true when the job has any question row. The query
        /// runs once with ToList, then OverrideInvitation fills invitation fields on the loaded
        /// models with further queries per row.
        /// </summary>
        public IEnumerable<AppliedJobsModel> GetAppliedJobsByForeignerUser(Languages languageId,int foreignerUserCode)
        {
            var query = _context.Rec_ApplyForJob.Where(p => p.ForeignerUserCode == foreignerUserCode)
                .Select(p => new AppliedJobsModel
                {
                    ApplyForJobCode = p.ApplyForJobCode,
                    RecruitJobCode = p.RecruitJobCode,
                    ForeignerUserCode = p.ForeignerUserCode,
                    IsSubmitted = p.IsSubmitted,
                    TotalGrade = p.TotalGrade??0,
                    EvaluationStatus = p.EvaluationStatus ?? 0,
                    HaveOffers = p.HaveOffers,
                    IsHired = p.IsHired,
                    PassedStages = p.PassedStages ?? 0,
                    PositionName = languageId == Languages.Arabic ? p.Rec_RecruitJob.Position.Arabic_Name : p.Rec_RecruitJob.Position.Name,
                    WorkSiteName = (languageId == Languages.Arabic ? p.Rec_RecruitJob.Rec_WorkSite.Country.Arabic_Name : p.Rec_RecruitJob.Rec_WorkSite.Country.Name)
                    + " - " + (languageId == Languages.Arabic ? p.Rec_RecruitJob.Rec_WorkSite.City.Arabic_Name : p.Rec_RecruitJob.Rec_WorkSite.City.Name),
                    HaveQuestions = _context.Rec_RecruitJobQuestion.Any(x => x.RecruitJobCode == p.RecruitJobCode),
                    PersonalInterviewStageName = languageId == Languages.Arabic ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode
                });
            var lstNewEmp = query.ToList();
            OverrideInvitation(languageId, lstNewEmp);
            return lstNewEmp;
        }

        /// <summary>
        /// For each model that has a current stage, reads that stage's NeedInvatition flag;
        /// invitation fields are filled only for stages that need an invitation. The applying-stage
        /// row is found by job, user and stage code, and its first detail row supplies attendance,
        /// date and times.
        /// </summary>
        private void OverrideInvitation(Languages languageId, List<AppliedJobsModel> entitiesModel)
        {
            entitiesModel.Where(x => x.PersonalInterviewStageCode != null).ToList().ForEach(x =>
            {
                x.NeedInvatition = _context.Rec_PersonalInterviewStages.FirstOrDefault(w => w.PersonalInterviewStageCode == x.PersonalInterviewStageCode).NeedInvatition;
                if (x.NeedInvatition == true)
                {
                    var jobApplyingStage = _context.Rec_JobApplyingStages.FirstOrDefault(w => w.RecruitJobCode == x.RecruitJobCode && w.ForeignerUserCode == x.ForeignerUserCode && w.PersonalInterviewStageCode == x.PersonalInterviewStageCode);
                    var isJobApplyingStageDetailFound = jobApplyingStage != null && _context.Rec_JobApplyingStageDetail.Any(p => p.JobApplyingStageCode == jobApplyingStage.JobApplyingStageCode);
                    if (jobApplyingStage != null && isJobApplyingStageDetailFound)
                    {
                        var invitation = _context.Rec_JobApplyingStageDetail.FirstOrDefault(p => p.JobApplyingStageCode == jobApplyingStage.JobApplyingStageCode);
                        x.AttendInterview = invitation.AttendInterview.GetValueOrDefault();
                        // A missing InvitationDate is formatted from DateTime.MinValue, so
                        // InvitationIsSent, not this text, tells whether an invitation was sent.
                        x.InvitationDate = (invitation.InvitationDate.GetValueOrDefault()).Date.ToString("dd/MM/yyyy");
                        x.InvitationIsSent = invitation.InvitationDate.HasValue;
                        x.FromTime = invitation.FromTime;
                        x.ToTime = invitation.ToTime;
                    }
                    else if (jobApplyingStage != null)
                    {
                        // The current stage has an applying-stage row but no detail yet, so the
                        // display falls back to the latest other applying-stage row for this job
                        // and user, the one with the highest JobApplyingStageCode. Its stage code
                        // and name replace the current ones, and its invitation is shown if it has
                        // a detail. When no other row exists, the model keeps its current stage
                        // and gets no invitation fields.
                        var jobApplyingStageOld = _context.Rec_JobApplyingStages
                                           .Where(w => w.RecruitJobCode == x.RecruitJobCode
                                           && w.ForeignerUserCode == x.ForeignerUserCode
                                           && w.JobApplyingStageCode != jobApplyingStage.JobApplyingStageCode)
                                           .OrderByDescending(a => a.JobApplyingStageCode).ToList().FirstOrDefault();
                        if (jobApplyingStageOld != null)
                        {
                            x.PersonalInterviewStageCode = jobApplyingStageOld.PersonalInterviewStageCode;
                            var PersonalInterviewStage = _context.Rec_PersonalInterviewStages.FirstOrDefault(w => w.PersonalInterviewStageCode == x.PersonalInterviewStageCode);
                            x.PersonalInterviewStageName = languageId == Languages.Arabic ? PersonalInterviewStage.Arabic_Name : PersonalInterviewStage.Name;
                            if (_context.Rec_JobApplyingStageDetail.Any(p => p.JobApplyingStageCode == jobApplyingStageOld.JobApplyingStageCode))
                            {
                                var invitation = _context.Rec_JobApplyingStageDetail.FirstOrDefault(p => p.JobApplyingStageCode == jobApplyingStageOld.JobApplyingStageCode);
                                x.AttendInterview = invitation.AttendInterview.GetValueOrDefault();
                                x.InvitationDate = (invitation.InvitationDate.GetValueOrDefault()).Date.ToString("dd/MM/yyyy");
                                x.FromTime = invitation.FromTime;
                                x.ToTime = invitation.ToTime;
                                x.InvitationIsSent = invitation.InvitationDate.HasValue;
                            }
                        }


                    }

                }

            });
        }

        /// <summary>
        /// First throws when no application has this code. Passing null stores null in IsHired.
        /// </summary>
        public void UpdateCandidateIsHired(int applyForJobCode, bool? isHired)
        {
            var applyForJob = _context.Rec_ApplyForJob.First(p => p.ApplyForJobCode == applyForJobCode);
            applyForJob.IsHired = isHired;
            _context.Entry(applyForJob).State = EntityState.Modified;
        }

        /// <summary>
        /// Sets only the email flag, for a single application, whereas UpdateEvaluationStatus sets
        /// it for a batch.
        /// </summary>
        public void UpdateCandidateSendEmailEvalStatus(int applyForJobCode, bool sendEmailEvalStatus)
        {
            var applyForJob = _context.Rec_ApplyForJob.FirstOrDefault(p => p.ApplyForJobCode == applyForJobCode);
            applyForJob.SendEmailEvalStatus = sendEmailEvalStatus;
            _context.Entry(applyForJob).State = EntityState.Modified;
        }

        /// <summary>
        /// Writes the hire result onto the application and appends a new hiring-detail row rather
        /// than editing the previous one. Once saved, GetHirinigDetails, which reads the newest
        /// row, returns this one.
        /// </summary>
        public void SaveHirinigDetails(HirinigDetailsModel model)
        {
            var hirinig = _context.Rec_ApplyForJob.First(p => p.ApplyForJobCode == model.ApplyForJobCode);
            hirinig.IsHired = model.HireResult;
            _context.Entry(hirinig).State = EntityState.Modified;

            var hirinigDetails = Mapper.Map<HirinigDetailsModel, Rec_HirinigDetails>(model);
            _context.Rec_HirinigDetails.Add(hirinigDetails);
        }

        /// <summary>
        /// Unpaged list of the applications for one job, with the candidate's name in the requested
        /// language and the same flags as the per-user list.
        /// </summary>
        public IEnumerable<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode)
        {
            var query = _context.Rec_ApplyForJob.Where(p => p.RecruitJobCode == recruitJobCode)
                .Select(p => new AppliedJobsModel
                {
                    ApplyForJobCode = p.ApplyForJobCode,
                    RecruitJobCode = p.RecruitJobCode,
                    ForeignerUserCode = p.ForeignerUserCode,
                    IsSubmitted = p.IsSubmitted,
                    TotalGrade = p.TotalGrade ?? 0,
                    EvaluationStatus = p.EvaluationStatus ?? 0,
                    HaveOffers = p.HaveOffers,
                    IsHired = p.IsHired,
                    PassedStages = p.PassedStages ?? 0,
                    HaveQuestions = _context.Rec_RecruitJobQuestion.Any(x => x.RecruitJobCode == p.RecruitJobCode),
                    PersonalInterviewStageName = languageId == Languages.Arabic ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    CandidateName = languageId == Languages.Arabic ? p.ForeignerUser.Arabic_Name : p.ForeignerUser.Name

                });
            return query.ToList();
        }


        public PagingResult<AppliedJobsModel> GetCandidatesAppliedJobsByRecJob(Languages languageId, int? recruitJobCode, int? foreignerUserCode, PagingRequest pagingRequest)
        {
            // Any sort the caller sent is replaced with TotalGrade descending before paging, and
            // the query is also ordered by TotalGrade. ToPagingResult then turns the query and the
            // request into one page.
            pagingRequest.Sort = new[] { new SortObject() { ColumnName = "TotalGrade", SortDirection = SortDirection.Desc } };

            // WhereIf receives a condition for each filter. recruitJobCode != 0 is true for null
            // as well as for any non-zero code, and the user filter's condition is true only when
            // foreignerUserCode has a value.
            var query = _context.Rec_ApplyForJob
                .WhereIf(recruitJobCode != 0, p => p.RecruitJobCode == recruitJobCode)
                .WhereIf(foreignerUserCode.HasValue, p => p.ForeignerUserCode == foreignerUserCode)
                .Select(p => new AppliedJobsModel
                {
                    ApplyForJobCode = p.ApplyForJobCode,
                    RecruitJobCode = p.RecruitJobCode,
                    ForeignerUserCode = p.ForeignerUserCode,
                    IsSubmitted = p.IsSubmitted,
                    TotalGrade = p.TotalGrade ?? 0,
                    EvaluationStatus = p.EvaluationStatus ?? 0,
                    HaveOffers = p.HaveOffers,
                    IsHired = p.IsHired,
                    PassedStages = p.PassedStages ?? 0,
                    HaveQuestions = _context.Rec_RecruitJobQuestion.Any(x => x.RecruitJobCode == p.RecruitJobCode),
                    PersonalInterviewStageName = languageId == Languages.Arabic ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    CandidateName = languageId == Languages.Arabic ? p.ForeignerUser.Arabic_Name : p.ForeignerUser.Name,
                    PositionCode = p.Rec_RecruitJob.Position.PositionCode,
                    NewEmployeesRequestCode = p.Rec_RecruitJob.NewEmployeesRequestCode

                }).OrderBy(x=>x.TotalGrade);
            return query.ToPagingResult(pagingRequest);

        }

        /// <summary>
        /// Include loads Rec_HirinigDetails in the same query as the application, so the hiring
        /// rows are present when the entity is mapped.
        /// </summary>
        public ApplyForJobModel GetApplyForJobHirinigById(int applyForJobCode)
        {
            return Mapper.Map<Rec_ApplyForJob, ApplyForJobModel>(_context.Rec_ApplyForJob.Include(p => p.Rec_HirinigDetails)
                .FirstOrDefault(p => p.ApplyForJobCode == applyForJobCode));
        }

        public List<ApplyForJobModel> GetApplyForJobLstByIdZ(List<int?> idz)
        {
            // Loads every application whose code appears in idz. Codes with no row are dropped, so
            // the result can be shorter than the input.
            return Mapper.Map<List<Rec_ApplyForJob>,List<ApplyForJobModel>>(_context.Rec_ApplyForJob.Where(p=>idz.Contains(p.ApplyForJobCode)).ToList());
        }

        public PagingResult<ApplyForJobModel> GetAll(Languages languageId, PagingRequest pagingRequest)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the stage picker for one candidate on one job. Stages already in the candidate's
        /// list come back selected with their StepNumber, and every other defined stage comes back
        /// unselected. When the candidate has no stage list yet, an empty list is returned without
        /// the unselected stages.
        /// </summary>
        public List<ForeignerJobStagesModel> GetForeignerJobStagesSearch(int recruitJobCode, int foreignerUserCode, Languages languageId)
        {

            var jobApplyingStages = _context.Rec_JobApplyingStages
                .Where(x => x.ForeignerUserCode == foreignerUserCode && x.RecruitJobCode == recruitJobCode)
                .ToList();

            var result = _context.Rec_ForeignerJobStages
                .Where(p => p.RecruitJobCode == recruitJobCode).Where(p=>p.ForeignerUserCode==foreignerUserCode)
                .Select(p => new ForeignerJobStagesModel
                {
                    PersonalInterviewStageName = languageId == Languages.Arabic ? p.Rec_PersonalInterviewStages.Arabic_Name : p.Rec_PersonalInterviewStages.Name,
                    StepNumber = p.StepNumber,
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    UserCodeResponsibleInterview = p.UserCodeResponsibleInterview,
                    IsSelected = true
                }).ToList();

            if (result.Count == 0)
            {
                return new List<ForeignerJobStagesModel>();
            }

            result.ForEach(x =>
            {
                // A selected stage is locked once an applying-stage row for it has a TestResult.
                // The Count check only skips the Any call when there are no applying-stage rows.
                x.CantChange = jobApplyingStages.Count > 0 && jobApplyingStages.Any(w => w.PersonalInterviewStageCode == x.PersonalInterviewStageCode && w.TestResult.HasValue);
            });

            result.ForEach(x =>
            {
                // UserCodeResponsibleInterview holds user codes separated by commas, so "3,7"
                // becomes [3, 7]. An empty or null string gives an empty list, and any part that
                // is not a whole number makes int.Parse throw.
                x.UserCodeResponsibleList = string.IsNullOrEmpty(x.UserCodeResponsibleInterview) ? new List<int>() : x.UserCodeResponsibleInterview.Split(',').Select(int.Parse).ToList();
            });

            var personalInterviewStageCodes = result.Select(x => x.PersonalInterviewStageCode).ToList();
            // Unselected stages get StepNumber 100. After the merge and sort they follow every
            // selected stage whose StepNumber is below 100; for example, selected steps 1 and 2
            // come first, then the unselected stages.
            var interviewStages = _context.Rec_PersonalInterviewStages
                .Where(x => !personalInterviewStageCodes.Contains(x.PersonalInterviewStageCode))
                .Select(p => new ForeignerJobStagesModel
                {
                    PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                    IsSelected =false,
                    PersonalInterviewStageName = languageId == Languages.Arabic ? p.Arabic_Name : p.Name,
                    StepNumber = 100
                }).ToList();
            interviewStages.AddRange(result);
            return interviewStages.OrderBy(x=>x.StepNumber).ToList();
        }

        

        /// <summary>
        /// Maps the candidate's stored stage rows for one job directly, without stage names or
        /// selection flags.
        /// </summary>
        public List<ForeignerJobStagesModel> GetForeignerJobStages(int recruitJobCode, int foreignerUserCode)
        {
            var lstInterviewStages = _context.Rec_ForeignerJobStages.Where(p => p.RecruitJobCode == recruitJobCode).Where(p => p.ForeignerUserCode == foreignerUserCode).ToList();
            if (lstInterviewStages.Count == 0)
            {
                return new List<ForeignerJobStagesModel>();
            }
            return Mapper.Map<List<Rec_ForeignerJobStages>, List<ForeignerJobStagesModel>>(lstInterviewStages);
        }

        /// <summary>
        /// Replaces the candidate's whole stage list with the one given and moves the candidate to
        /// a new current stage. The user and job are read from the first element, so the list must
        /// not be empty and every element is taken to share that pair. Steps run in order: delete
        /// the old stage rows, add the new ones, point the application at the current stage, drop
        /// an untested applying-stage row with its details, and add a new applying-stage row for
        /// the current stage.
        /// </summary>
        public void UpdateForeignerJobStages(List<ForeignerJobStagesModel> lstInterviewStages, DateTime currentDate, string currentDateHijri, int userCode)
        {
            var firstInterviewStages = lstInterviewStages.FirstOrDefault();
            var result = _context.Rec_ForeignerJobStages.Where(x => x.ForeignerUserCode == firstInterviewStages.ForeignerUserCode && x.RecruitJobCode == firstInterviewStages.RecruitJobCode).ToList();
            _context.Rec_ForeignerJobStages.RemoveRange(result);
            foreach (var item in lstInterviewStages)
            {
                var newAddJobStage = new Rec_ForeignerJobStages();
                newAddJobStage.ForeignerUserCode = item.ForeignerUserCode;
                newAddJobStage.RecruitJobCode = item.RecruitJobCode;
                newAddJobStage.PersonalInterviewStageCode = item.PersonalInterviewStageCode;
                newAddJobStage.StepNumber = item.StepNumber;
                newAddJobStage.UserCodeResponsibleInterview = item.UserCodeResponsibleInterview;
                _context.Rec_ForeignerJobStages.Add(newAddJobStage);
            }
            // The current stage is the first stage, in list order, whose CantChange is false,
            // meaning no test result was recorded for it when the list was built.
            var currInterviewStages = lstInterviewStages.Where(x=>x.CantChange==false).FirstOrDefault();
            var applyForJob = _context.Rec_ApplyForJob.First(p => p.ForeignerUserCode == firstInterviewStages.ForeignerUserCode && p.RecruitJobCode == firstInterviewStages.RecruitJobCode);
            applyForJob.PersonalInterviewStageCode = currInterviewStages.PersonalInterviewStageCode;
            _context.Entry(applyForJob).State = EntityState.Modified;

            // Only one applying-stage row without a TestResult is removed. Include loads its
            // detail rows so they can be removed before the row itself, and rows that have a
            // result are kept.
            var resultjobApplyingStages = _context.Rec_JobApplyingStages.Include(z => z.Rec_JobApplyingStageDetail)
                .Where(x => x.ForeignerUserCode == firstInterviewStages.ForeignerUserCode && x.RecruitJobCode == firstInterviewStages.RecruitJobCode && x.TestResult==null)
                .FirstOrDefault();
            if (resultjobApplyingStages != null)
            {
                _context.Rec_JobApplyingStageDetail.RemoveRange(resultjobApplyingStages.Rec_JobApplyingStageDetail);
                _context.Rec_JobApplyingStages.Remove(resultjobApplyingStages);
            }

            var personalInterview = _context.Rec_PersonalInterviewStages.Where(x => x.PersonalInterviewStageCode == currInterviewStages.PersonalInterviewStageCode).FirstOrDefault();
            var jobApplyingStageModel = new JobApplyingStagesModel()
            {
                RecruitJobCode = firstInterviewStages.RecruitJobCode,
                PersonalInterviewStageCode = personalInterview.PersonalInterviewStageCode,
                ForeignerUserCode = firstInterviewStages.ForeignerUserCode,
                SendInvetation = personalInterview.NeedInvatition
            };
            // As in UpdateEvaluationStatus, a stage that needs no invitation gets its detail row
            // now, stamped with userCode and the current dates.
            if (personalInterview.NeedInvatition == false)
            {
                jobApplyingStageModel.JobApplyingStageDetails.Add(new JobApplyingStageDetailModel
                {
                    CreatedBy = userCode,
                    CreationDate = currentDate,
                    CreationDateHijri = currentDateHijri
                });
            }
            var jobApplyingStage = Mapper.Map<JobApplyingStagesModel, Rec_JobApplyingStages>(jobApplyingStageModel);
            _context.Rec_JobApplyingStages.Add(jobApplyingStage);
        }

        /// <summary>
        /// Returns one user code for each application row of the job.
        /// </summary>
        public List<int> GetforeignerUserCode(int recruitJobCode)
        {
             return _context.Rec_ApplyForJob.Where(p=>p.RecruitJobCode== recruitJobCode).Select(x=>x.ForeignerUserCode).ToList();
        }

        /// <summary>
        /// Lists the candidate's stages in StepNumber order with both the English and the Arabic
        /// stage name; languageId is not used to choose between them.
        /// </summary>
        public IEnumerable<ForeignerJobStagesModel> GetForeignerJobStage(Languages languageId, int recruitJobCode, int foreignerUserCode)
        {
            return _context.Rec_ForeignerJobStages.Where(p => p.RecruitJobCode == recruitJobCode).Where(p => p.ForeignerUserCode == foreignerUserCode).OrderBy(p=>p.StepNumber)
            .Select(p => new ForeignerJobStagesModel
            {
                PersonalInterviewStageCode = p.PersonalInterviewStageCode,
                Name = p.Rec_PersonalInterviewStages.Name,
                Arabic_Name = p.Rec_PersonalInterviewStages.Arabic_Name
            }).ToList();
        }

    }
}
