/*
 * Reads and writes orientation data through one Entity Framework context built from the connection
 * string: orientations, their files and subtitle files, the employees assigned to them, their
 * question templates and the employees' answers. Reads either map entities to models with
 * AutoMapper or project straight into models, choosing English or Arabic text from the language
 * held by the base repository. Each write stages its changes on the shared context and then calls
 * SaveChanges once, storing the row count (or -1 from Delete) in OperationResult for the caller.
 * The context lives as long as the repository and is released through Dispose.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using BLL.Base;
using DAL.Common;
using AutoMapper;
using Models.Common;
using Models.Personal;
using System.Linq.Expressions;
using DALTATOArchitectureBase.ExtensionMethods;
using Models.Base;

namespace BLL.Common
{
    /// <summary>
    /// Repository for orientations and the records around them, all served by the single context
    /// below.
    /// </summary>
    public class OrientationRepository : BaseRepository, IRepository<OrientationModel, int>
    {
        /// <summary>
        /// Guards Dispose(bool) so the context is disposed at most once.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Shared by every method; entities it loads stay tracked until the repository is disposed.
        /// </summary>
        private readonly CommonEntities _dbContext;

        /// <summary>
        /// Passes the connection string and language to the base class and opens a separate context
        /// on the same connection string.
        /// </summary>
        public OrientationRepository(string connectionString, Languages language)
            : base(connectionString, language)
        {

            _dbContext = new CommonEntities(connectionString);

        }

        /// <summary>
        /// Standard dispose pattern: the managed context is disposed only when called from
        /// Dispose(), not from a finalizer path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _dbContext.Dispose();

                }
            }
            _disposed = true;
        }

        /// <summary>
        /// Releases the context and tells the GC there is nothing left to finalize.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Loads every orientation and maps the whole list to models.
        /// </summary>
        public List<OrientationModel> GetAll()
        {
            return Mapper.Map<List<Orientation>, List<OrientationModel>>(_dbContext.Orientations.ToList());
        }

        /// <summary>
        /// Returns the codes of orientations whose SendNotifications flag is set.
        /// </summary>
        public List<int> GetOrientationsHaveNotification()
        {
            return _dbContext.Orientations.Where(p => p.SendNotifications).Select(p => p.OrientationCode).ToList();
        }

        /// <summary>
        /// Eager-loads the orientation's files so the mapped model carries them; FirstOrDefault
        /// yields null when no orientation has this code.
        /// </summary>
        public OrientationModel GetById(int id)
        {
            return Mapper.Map<Orientation, OrientationModel>(_dbContext.Orientations.Include(p => p.OrientationFiles).Where(p => p.OrientationCode == id).FirstOrDefault());
        }

        /// <summary>
        /// Subtitle rows for one orientation file, mapped to models.
        /// </summary>
        public List<OrientationsFilesSubtitleModel> GetOrientationsFilesSubtitles(int orientationFileCode)
        {
            return Mapper.Map<List<OrientationsFilesSubtitle>, List<OrientationsFilesSubtitleModel>>(_dbContext.OrientationsFilesSubtitles.Where(p => p.OrientationFileCode == orientationFileCode).ToList());
        }

        /// <summary>
        /// Projects only the reminder hour column, so the whole orientation row is not loaded.
        /// </summary>
        public int? GetOrientationReminderNotifHById(int id)
        {
            return _dbContext.Orientations.Where(p => p.OrientationCode == id).Select(p => p.SendNotificationsAfterHour).FirstOrDefault();
        }

        /// <summary>
        /// The generated OrientationCode is only available after SaveChanges writes the row, so it
        /// is read from the entity afterwards.
        /// </summary>
        public int Add(OrientationModel model)
        {
            Orientation orientation = Mapper.Map<OrientationModel, Orientation>(model);
            _dbContext.Orientations.Add(orientation);
            OperationResult = _dbContext.SaveChanges();
            return orientation.OrientationCode;
        }

        /// <summary>
        /// Updates an orientation in one save: replaces its files, copies its scalar fields and
        /// inserts or updates its employee assignments.
        /// </summary>
        public void Edit(OrientationModel model)
        {
            List<OrientationFile> orientationFiles = _dbContext.OrientationFiles.Where(p => p.OrientationCode == model.OrientationCode).ToList();
            List<int> orientationFileCodeLst = orientationFiles.Select(x => x.OrientationFileCode).ToList();
            // Files that already have subtitle rows are protected: they are neither deleted nor
            // re-added below.
            List<int> filesHaveSubTitle = _dbContext.OrientationsFilesSubtitles.Where(x => orientationFileCodeLst.Contains(x.OrientationFileCode)).Select(x => x.OrientationFileCode).Distinct().ToList();
            // Example: stored files 10, 11 and 12, where 11 has subtitles; rows 10 and 12 are
            // removed, and any file 11 in the model is dropped from the re-add list, so row 11
            // stays as it is.
            orientationFiles = orientationFiles.Where(x => !filesHaveSubTitle.Contains(x.OrientationFileCode)).ToList();
            model.OrientationFiles = model.OrientationFiles.Where(x => !filesHaveSubTitle.Contains(x.OrientationFileCode)).ToList();
            _dbContext.OrientationFiles.RemoveRange(orientationFiles);
            // The remaining model files are inserted as new rows, which replaces the removed ones.
            List<OrientationFile> _newOrientationFiles = Mapper.Map<List<OrientationFileModel>, List<OrientationFile>>(model.OrientationFiles);
            _dbContext.OrientationFiles.AddRange(_newOrientationFiles);
            Orientation orientation = _dbContext.Orientations.Single(p => p.OrientationCode == model.OrientationCode);
            // SetValues copies model properties whose names match the entity's scalar properties;
            // Single throws if the orientation does not exist.
            _dbContext.Entry(orientation).CurrentValues.SetValues(model);
            foreach (EmployeOrientationModel employeOrientationModel in model.EmployeOrientations)
            {
                // A code of 0 marks a new assignment; it is linked to this orientation before
                // being added.
                if (employeOrientationModel.EmployeOrientationCode == 0)
                {
                    EmployeOrientation _employeOrientation = Mapper.Map<EmployeOrientationModel, EmployeOrientation>(employeOrientationModel);
                    _employeOrientation.OrientationCode = model.OrientationCode.GetValueOrDefault();
                    _dbContext.EmployeOrientations.Add(_employeOrientation);
                }
                else
                {
                    EmployeOrientation _employeOrientation = _dbContext.EmployeOrientations.Single(p => p.EmployeOrientationCode == employeOrientationModel.EmployeOrientationCode);
                    // These four fields are copied from the stored row into the model, so
                    // SetValues writes them back unchanged; the edit cannot alter closure state,
                    // employee notes or reminder time.
                    employeOrientationModel.Closed = _employeOrientation.Closed;
                    employeOrientationModel.ClosedDate = _employeOrientation.ClosedDate;
                    employeOrientationModel.EmployeNote = _employeOrientation.EmployeNote;
                    employeOrientationModel.LastRemindTime = _employeOrientation.LastRemindTime;
                    _dbContext.Entry(_employeOrientation).CurrentValues.SetValues(employeOrientationModel);
                }
            }
            // Makes sure changes made through SetValues and the added entities are picked up
            // before saving.
            _dbContext.ChangeTracker.DetectChanges();
            OperationResult = _dbContext.SaveChanges();
            // An edit that changes nothing saves 0 rows; it is reported as 1 so the caller treats
            // it as success.
            if (OperationResult == 0) OperationResult = 1;
        }

        /// <summary>
        /// Refuses to delete an orientation that still has employees assigned, setting
        /// OperationResult to -1 and returning without calling SaveChanges.
        /// </summary>
        public void Delete(int id)
        {
            IQueryable<OrientationsQuestion> _oldOrientationsQuestions = _dbContext.OrientationsQuestions.Where(p => p.OrientationCode == id);
            _dbContext.OrientationsQuestions.RemoveRange(_oldOrientationsQuestions);
            // Single throws if no orientation has this code.
            Orientation orientation = _dbContext.Orientations.Single(p => p.OrientationCode == id);
            int employeOrientationCount = _dbContext.EmployeOrientations.Count(p => p.OrientationCode == id);
            if (employeOrientationCount > 0)
            {
                OperationResult = -1;
                return;
            }
            // Deleted only when no employee assignment refers to it; the question removals staged
            // above are saved together with it.
            _dbContext.Orientations.Remove(orientation);
            OperationResult = _dbContext.SaveChanges();
        }

        /// <summary>
        /// Projects every orientation, with no filter, to its code and both names only.
        /// </summary>
        public List<OrientationModel> GetActiveOrientation()
        {
            return _dbContext.Orientations.Select(s => new OrientationModel
            {
                OrientationCode = s.OrientationCode,
                Name = s.Name,
                Arabic_Name = s.Arabic_Name
            }).ToList();
        }

        /// <summary>
        /// True if at least one employee has closed this orientation.
        /// </summary>
        public bool EmployeOrientationIsClosed(int orientationCode)
        {
            return _dbContext.EmployeOrientations.Any(x => x.OrientationCode == orientationCode && x.Closed == true);
        }

        /// <summary>
        /// Codes of employees hired on or after the given date; the bound is inclusive.
        /// </summary>
        public List<int> GetEmployeeForOrientation(DateTime displayFromHiringDate)
        {
            return _dbContext.Employees.Where(p => p.HiringDate >= displayFromHiringDate).Select(p => p.EmployeeCode).ToList();
        }

        /// <summary>
        /// UserId is the first linked security user code, or 0 when the employee has none; those
        /// employees are left out of the result.
        /// </summary>
        public List<EmployeeModel> GetEmployeeCodeAdnUserIdForOrientation(List<int> employeeList)
        {
            return _dbContext.Employees
             .Where(p => employeeList.Contains(p.EmployeeCode))
             .Select(s => new EmployeeModel
             {
                 EmployeeCode = s.EmployeeCode,
                 UserId = s.SecurityUsers.Select(p => p.SecurityUserCode).FirstOrDefault()
             }).Where(p => p.UserId != 0).ToList();
        }

        /// <summary>
        /// Builds the employee selection list for an orientation: every employee hired from the
        /// date who has a security user, marked with any existing assignment.
        /// </summary>
        public List<EmployeOrientationModel> GetEmployeesFromHiringDate(DateTime fromHiringDate, int? orientationCode, int durationDisplayOrientation)
        {
            List<int> orientationEmployeeList = new List<int>();
            // With no orientation code the list stays empty, so no employee counts as assigned
            // below.
            if (orientationCode != null)
                orientationEmployeeList = _dbContext.EmployeOrientations.Where(p => p.OrientationCode == orientationCode).Select(p => p.EmployeCode).ToList();
            // Default end of the display window for unassigned employees; with a duration of 30 it
            // is 30 days after the current time.
            DateTime toDate = DateTime.Now.AddDays(durationDisplayOrientation);
            List<Employee> emps = _dbContext.Employees.Where(p => p.HiringDate >= fromHiringDate && p.SecurityUsers.Any(x => x.SecurityUserCode != 0)).ToList();
            // Assigned employees take their assignment code and display dates from their stored
            // assignment; the others get code 0, a window from now to toDate, and IsSelected
            // false.
            return _dbContext.Employees
             .Where(p => p.HiringDate >= fromHiringDate && p.SecurityUsers.Any(x => x.SecurityUserCode != 0))
             .Select(s => new EmployeOrientationModel
             {
                 EmployeOrientationCode = orientationEmployeeList.Contains(s.EmployeeCode) ? _dbContext.EmployeOrientations.Where(p => p.EmployeCode == s.EmployeeCode && p.OrientationCode == orientationCode).FirstOrDefault().EmployeOrientationCode : 0,
                 OrientationCode = orientationCode == null ? 0 : orientationCode.Value,
                 EmployeCode = s.EmployeeCode,
                 EmployeeName = LanguageId == Languages.English ? s.Name : s.Arabic_Name,
                 HiringDate = s.HiringDate,
                 DisplayOrientationFromDate = orientationEmployeeList.Contains(s.EmployeeCode) ? _dbContext.EmployeOrientations.Where(p => p.EmployeCode == s.EmployeeCode && p.OrientationCode == orientationCode).FirstOrDefault().DisplayOrientationFromDate : DateTime.Now,
                 DisplayOrientationToDate = orientationEmployeeList.Contains(s.EmployeeCode) ? _dbContext.EmployeOrientations.Where(p => p.EmployeCode == s.EmployeeCode && p.OrientationCode == orientationCode).FirstOrDefault().DisplayOrientationToDate : toDate,
                 SectionName = LanguageId == Languages.English ? s.Section.Name : s.Section.Arabic_Name,
                 IsSelected = orientationCode == null ? false : orientationEmployeeList.Contains(s.EmployeeCode) ? true : false
             }).ToList();
        }

        /// <summary>
        /// Lists question templates, optionally of one question type, and marks those already
        /// linked to the orientation.
        /// </summary>
        public List<QuestionsTemplateModel> GetOrientationsQuestion(int? questionTypeCode, int orientationCode)
        {
            // Two reads of the same rows: one for the linked template codes, one for the full rows
            // that supply FileCode.
            var listOrientaionQuestionCode = _dbContext.OrientationsQuestions.Where(p => p.OrientationCode == orientationCode).Select(p => p.QuestionTemplateCode).ToList();

            List<OrientationsQuestion> listOrientaionQuestions = _dbContext.OrientationsQuestions.Where(p => p.OrientationCode == orientationCode).ToList();

            // AsEnumerable moves the projection into memory, so the null-conditional lookup and
            // the in-memory lists can be used; FileCode is 0 when the template is not linked.
            return _dbContext.Rec_QuestionTemplate.Include(p => p.Rec_QuestionType).WhereIf(questionTypeCode.HasValue, p => p.QuestionTypeCode == questionTypeCode).Where(p => p.SystemMenuCode == 115).AsEnumerable().Select(s => new QuestionsTemplateModel
            {
                QuestionTemplateCode = s.QuestionTemplateCode,
                QuestionTypeCode = s.QuestionTypeCode,
                FileCode = listOrientaionQuestions.FirstOrDefault(e => e.QuestionTemplateCode == s.QuestionTemplateCode)?.FileCode ?? 0,
                QuestionTypeName = LanguageId == Languages.Arabic ? s.Rec_QuestionType.Arabic_Name : s.Rec_QuestionType.Name,
                QuestionKind = s.QuestionKind,
                QuestionDescription = LanguageId == Languages.Arabic ? s.QuestionDescription_Arabic : s.QuestionDescription,
                IsSelect = listOrientaionQuestionCode.Contains(s.QuestionTemplateCode)
            }).ToList();
        }

        /// <summary>
        /// Replaces the orientation's questions for the question types present in the input, then
        /// saves.
        /// </summary>
        public int SaveOrientationsQuestion(List<OrientationsQuestionModel> orientationsQuestions, int orientationCode)
        {
            // Example: input of types 1 and 3 removes linked questions whose template has type 1
            // or 3 and keeps type 2 ones, then adds the input rows.
            var questionTypeCodeCodes = orientationsQuestions.Select(x => x.QuestionTypeCode).ToList();
            List<OrientationsQuestion> _newOrientationsQuestions = Mapper.Map<List<OrientationsQuestionModel>, List<OrientationsQuestion>>(orientationsQuestions);
            List<OrientationsQuestion> _oldOrientationsQuestions = _dbContext.OrientationsQuestions.Include(x => x.Rec_QuestionTemplate).Where(p => p.OrientationCode == orientationCode && questionTypeCodeCodes.Contains(p.Rec_QuestionTemplate.QuestionTypeCode)).ToList();
            // RemoveRange is called only when there is something to remove; the new rows are added
            // either way.
            if (_oldOrientationsQuestions.Count() > 0)
            {
                _dbContext.OrientationsQuestions.RemoveRange(_oldOrientationsQuestions);
            }
            _dbContext.OrientationsQuestions.AddRange(_newOrientationsQuestions);
            _dbContext.ChangeTracker.DetectChanges();
            OperationResult = _dbContext.SaveChanges();
            return OperationResult;
        }

        /// <summary>
        /// closedStatus 1 keeps closed assignments only, 2 keeps open ones only, and null or any
        /// other value keeps all.
        /// </summary>
        public List<EmployeeModel> GetOrientationsEmployee(int orientationCode, int? closedStatus = null)
        {
            List<int> orientationEmployeeList = new List<int>();
            orientationEmployeeList = _dbContext.EmployeOrientations.Where(p => p.OrientationCode == orientationCode)
                .WhereIf(closedStatus.HasValue && closedStatus == 1, p => p.Closed == true)
                .WhereIf(closedStatus.HasValue && closedStatus == 2, p => p.Closed == false).Select(p => p.EmployeCode).ToList();

            // Employees are then loaded by the collected codes, with names in both languages.
            return _dbContext.Employees
             .Where(p => orientationEmployeeList.Contains(p.EmployeeCode))
             .Select(s => new EmployeeModel
             {
                 EmployeeCode = s.EmployeeCode,
                 Name = s.Name,
                 Arabic_Name = s.Arabic_Name
             }).ToList();
        }

        /// <summary>
        /// Builds one model per question linked to the orientation, filled with this employee's
        /// answer and the template's answer options, grouped by the file each question belongs to.
        /// </summary>
        public List<IGrouping<int?, OrientationQuestionAnswerModel>> GetListOrientationQuestionAnswerGrouping(int employeeCode, int orientationCode)
        {
            // Left as a query, so the file lookups below run inside the same database query.
            var orientationFiles = _dbContext.OrientationFiles.Where(f => f.OrientationCode == orientationCode);
            var ss = Mapper.Map<List<OrientationQuestionAnswer>, List<OrientationQuestionAnswerModel>>(_dbContext.OrientationQuestionAnswers.Where(w => w.OrientationCode == orientationCode && w.EmployeCode == employeeCode).ToList());
            // Questions are ordered by template code before projection and grouping.
            var listQuestion = _dbContext.OrientationsQuestions.Where(p => p.OrientationCode == orientationCode).OrderBy(x => x.Rec_QuestionTemplate.QuestionTemplateCode);
            // Each answer field reads the first answer row for this employee, orientation and
            // template; FileName is empty when the question has no file, and questions without a
            // file share the null group key.
            return listQuestion.
           Select(x => new OrientationQuestionAnswerModel
           {
               FileCode = x.FileCode,
               FileName = x.FileCode.HasValue ? LanguageId == Languages.Arabic ? orientationFiles.FirstOrDefault(w => w.OrientationFileCode == x.FileCode).FileDescriptionAr : orientationFiles.FirstOrDefault(w => w.OrientationFileCode == x.FileCode).FileDescriptionEn : "",
               QuestionTemplateCode = x.QuestionTemplateCode,
               QuestionAnswer = _dbContext.OrientationQuestionAnswers.FirstOrDefault(w => w.OrientationCode == orientationCode && w.EmployeCode == employeeCode && w.QuestionTemplateCode == x.QuestionTemplateCode).QuestionAnswer,
               IsTrue = _dbContext.OrientationQuestionAnswers.FirstOrDefault(w => w.OrientationCode == orientationCode && w.EmployeCode == employeeCode && w.QuestionTemplateCode == x.QuestionTemplateCode).IsTrue,
               AnswerGrade = _dbContext.OrientationQuestionAnswers.FirstOrDefault(w => w.OrientationCode == orientationCode && w.EmployeCode == employeeCode && w.QuestionTemplateCode == x.QuestionTemplateCode).AnswerGrade,
               QuestionTypeCode = _dbContext.Rec_QuestionTemplate.FirstOrDefault(w => w.QuestionTemplateCode == x.QuestionTemplateCode).QuestionTypeCode,
               QuestionDescription = _dbContext.Rec_QuestionTemplate.FirstOrDefault(w => w.QuestionTemplateCode == x.QuestionTemplateCode).QuestionDescription,
               OrientationQuestionCode = x.OrientationQuestionCode,

               LstMultiChoiceAnswerModel = _dbContext.Rec_MultiChoiceAnswer.Where(z => z.QuestionTemplateCode == x.QuestionTemplateCode).Select(z => new MultiChoiceAnswerModel
               {
                   MultiChoiceAnswerCode = z.MultiChoiceAnswerCode,
                   QuestionTemplateCode = z.QuestionTemplateCode,
                   AnswerDescription = z.AnswerDescription,
                   IsTrue = z.IsTrue
               }).ToList(),

               RatingAnswers = _dbContext.Rec_RatingAnswer.Where(z => z.QuestionTemplateCode == x.QuestionTemplateCode).Select(k => new RatingAnswerModel
               {
                   RatingAnswerCode = k.RatingAnswerCode,
                   QuestionTemplateCode = k.QuestionTemplateCode,
                   RatingNumber = k.RatingNumber,
                   RatingSymbolIcon = k.RatingSymbolIcon
               }).ToList(),


               RankingAnswers = _dbContext.Rec_RankingAnswer.Where(z => z.QuestionTemplateCode == x.QuestionTemplateCode).Select(k => new RankingAnswerModel
               {
                   RankingAnswerCode = k.RankingAnswerCode,
                   AnswerDescription = k.AnswerDescription,
                   AnswerDescription_Arabic = k.AnswerDescription_Arabic,
                   RankingAnswerCorrect = k.RankingAnswerCorrect
               }).ToList()


           }).
           GroupBy(x => x.FileCode).ToList();
        }

        /// <summary>
        /// Files of one orientation, mapped to models with AutoMapper.
        /// </summary>
        public List<OrientationFileModel> GetOrientationFilesByOrientationCode(int orientationCode)
        {
            return Mapper.Map<List<OrientationFile>, List<OrientationFileModel>>(_dbContext.OrientationFiles.Where(p => p.OrientationCode == orientationCode).ToList());
        }

        /// <summary>
        /// Builds file models by hand; the nested Orientation carries only its code, not the rest
        /// of the orientation.
        /// </summary>
        public List<OrientationFileModel> GetOrientationFiles(int? orientationCode)
        {
            List<OrientationFile> orientationFiles = _dbContext.OrientationFiles.Where(p => p.OrientationCode == orientationCode).ToList();
            var orientationFileModel = new List<OrientationFileModel>();
            foreach (var item in orientationFiles)
            {
                orientationFileModel.Add(new OrientationFileModel
                {
                    FileDescriptionEn = item.FileDescriptionEn,
                    FileDescriptionAr = item.FileDescriptionAr,
                    OrientationCode = item.OrientationCode,
                    OrientationFileCode = item.OrientationFileCode,
                    FileName = item.FileName,
                    Orientation = new OrientationModel { OrientationCode = item.OrientationCode }
                });
            }
            return orientationFileModel;
        }

        /// <summary>
        /// Subtitle models built by hand with four fields: file code, file name, language and
        /// translation code.
        /// </summary>
        public List<OrientationsFilesSubtitleModel> GetOrientationSubtitledFiles(int orientationFileCode)
        {
            var orientationFilesSubtitle = _dbContext.OrientationsFilesSubtitles.Where(p => p.OrientationFileCode == orientationFileCode).ToList();
            var orientationFilesSubtitleModel = new List<OrientationsFilesSubtitleModel>();
            foreach (var item in orientationFilesSubtitle)
            {
                orientationFilesSubtitleModel.Add(new OrientationsFilesSubtitleModel
                {
                    OrientationFileCode = item.OrientationFileCode,
                    FileName = item.FileName,
                    LanguageId = item.LanguageId,
                    FileTranslationCode = item.FileTranslationCode
                });
            }
            return orientationFilesSubtitleModel;
        }

        /// <summary>
        /// Replaces every subtitle of one file with the given list in a single save.
        /// </summary>
        public int SaveOrientationsFilesSubtitle(List<OrientationsFilesSubtitleModel> orientationsFilesSubtitle)
        {
            // The file code comes from the first element only; an empty list throws here, and only
            // that file's old subtitles are removed.
            int orientationFileCode = orientationsFilesSubtitle[0].OrientationFileCode;
            List<OrientationsFilesSubtitle> _oldOrientationsFilesSubtitles = _dbContext.OrientationsFilesSubtitles.Where(p => p.OrientationFileCode == orientationFileCode).ToList();
            List<OrientationsFilesSubtitle> _newSubtitles = Mapper.Map<List<OrientationsFilesSubtitleModel>, List<OrientationsFilesSubtitle>>(orientationsFilesSubtitle);
            // Old rows are removed before the new ones are added, and both are written by the one
            // SaveChanges call.
            if (_oldOrientationsFilesSubtitles.Count() > 0)
            {
                _dbContext.OrientationsFilesSubtitles.RemoveRange(_oldOrientationsFilesSubtitles);
            }
            _dbContext.OrientationsFilesSubtitles.AddRange(_newSubtitles);
            OperationResult = _dbContext.SaveChanges();
            return OperationResult;
        }

    }


}
