namespace BLL.Recruitment.Services
{
    #region Using
    using DAL.Recruitment;
    using DAL.Recruitment.Repositories;
    using Models.Base;
    using Models.Recruitment;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    #endregion

    /// <summary>
    /// Service that stores screening-question answers, checks them per question type and totals
    /// their grades.
    /// </summary>
    public class JobQuestionAnswerService : IJobQuestionAnswerService
    {
        #region Ctor

        /// <summary>The _unit of work.</summary>
        private readonly IRecruitmentUoW _unitOfWork;
        /// <summary>The _repository.</summary>
        private readonly IJobQuestionAnswerRepository _repository;

        #endregion Ctor

        #region 

        /// <summary>
        /// Gets or sets the operation result.
        /// </summary>
        /// <value>
        /// The operation result.
        /// </value>
        public int OperationResult { get; set; }

        #endregion

        #region Ctor
        /// <summary>Initializes a new instance of the <see cref="JobQuestionAnswerService" /> class.</summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="repository">The repository.</param>
        public JobQuestionAnswerService(IRecruitmentUoW unitOfWork, IJobQuestionAnswerRepository repository)
        {
            this._unitOfWork = unitOfWork;
            this._repository = repository;
        }
        #endregion Ctor

        #region Implemented Interface Members
        /// <summary>Saves the specified entity model.</summary>
        /// <param name="entityModel">The job question answer model.</param>
        public void Save(JobQuestionAnswerModel entityModel)
        {
            // An answer code means the answer is edited, and no code means it is added. Unlike the
            // other services, both paths share one commit below.
            if (entityModel.RecruitJobAnswerCode.HasValue)
            {
                _repository.Edit(entityModel);
            }
            else
            {
                _repository.Add(entityModel);
            }
            OperationResult = _unitOfWork.Commit();
        }

        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsMultiChoiceAnswerCorrect(int questionTemplateCode, int questionAnswer,int recruitJobCode)
        {
            return _repository.IsMultiChoiceAnswerCorrect(questionTemplateCode, questionAnswer , recruitJobCode);
        }

        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsClosedAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            return _repository.IsClosedAnswerCorrect(questionTemplateCode, questionAnswer, recruitJobCode);
        }
        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsRatingAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            return _repository.IsRatingAnswerCorrect(questionTemplateCode, questionAnswer, recruitJobCode);
        }
        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsNumRangeAnswerCorrect(int questionTemplateCode, int questionAnswer, int recruitJobCode)
        {
            return _repository.IsNumRangeAnswerCorrect(questionTemplateCode, questionAnswer, recruitJobCode);
        }
        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsDateRangeAnswerCorrect(int questionTemplateCode, DateTime questionAnswer, int recruitJobCode)
        {
            return _repository.IsDateRangeAnswerCorrect(questionTemplateCode, questionAnswer, recruitJobCode);
        }
        /// <summary>
        /// check answer is correct or not 
        /// </summary>
        /// <param name="questionTemplateCode"></param>
        /// <param name="questionAnswer"></param>
        /// <param name="recruitJobCode"></param>
        /// <returns></returns>
        public bool IsRankingAnswerCorrect(int questionTemplateCode, List<int> questionAnswer, int recruitJobCode)
        {
            return _repository.IsRankingAnswerCorrect(questionTemplateCode, questionAnswer, recruitJobCode);
        }


        public JobQuestionAnswerModel GetRecruitJobAnswer(int foreignerUserCode, int questionTemplateCode, int recruitJobCode)
        {

            return _repository.GetRecruitJobAnswer(foreignerUserCode, questionTemplateCode, recruitJobCode);
        }

        public List<JobQuestionAnswerModel> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode)
        {
            return _repository.GetLstRecruitJobAnswer(foreignerUserCode, recruitJobCode);
        }

        /// <summary>
        /// Gets the recruit job answers total grade for user.
        /// </summary>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <param name="userCode">The user code.</param>
        /// <returns></returns>
        public int GetRecruitJobAnswersTotalGradeForUser(int recruitJobCode, int userCode)
        {
            // The total is zero when the user has no answers or the repository returns null.
            var jobAnswers = _repository.GetRecruitJobAnswersForUser(recruitJobCode, userCode);

            if (jobAnswers == null || !jobAnswers.Any())
                return 0;

            // Only answers marked true count, and a null IsTrue counts as false. A null grade adds
            // 0. For example, true answers graded 3 and 5 plus a false one graded 4 give 8.
            return jobAnswers.Where(p => p.IsTrue.GetValueOrDefault()).Sum(p => p.AnswerGrade.GetValueOrDefault());

        }

        /// <summary>
        /// Determines whether [is killer question answer correct] [the specified recruit job code].
        /// </summary>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <param name="foreignerUserCode">The foreigner user code.</param>
        /// <returns>
        ///   <c>true</c> if [is killer question answer correct] [the specified recruit job code]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsKillerQuestionAnswerCorrect(int recruitJobCode, int foreignerUserCode)
        {
            return _repository.IsKillerQuestionAnswerCorrect(recruitJobCode, foreignerUserCode);
        }

        /// <summary>
        /// Gets the killer answer status.
        /// </summary>
        /// <param name="recruitJobCode">The recruit job code.</param>
        /// <param name="foreignerUserCode">The foreigner user code.</param>
        /// <returns></returns>
        public byte KillerAnswerStatus(int recruitJobCode, int foreignerUserCode)
        {
            return _repository.KillerAnswerStatus(recruitJobCode, foreignerUserCode);
        }
        #endregion
    }
}
