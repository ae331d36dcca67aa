/*
 * Quick-search repository for evaluation parameters. It adds int-returning validation,
 * active-parameter lookup per language, parameters filtered by an optional type code for an
 * interview stage, parameter types, and an insert that returns an int.
 */
using Models.Base;
using Models.Recruitment;
using System.Collections.Generic;

namespace DAL.Recruitment.Repositories
{
    public interface IEvaluationParameterRepository : IRecruitmentRepositoryWithQuickSearch<EvaluationParameterModel>
    {
        /// <summary>
        /// Validation returns an int rather than a bool, so callers receive a numeric result code.
        /// </summary>
        int ValidateModel(EvaluationParameterModel entity);
        List<EvaluationParameterModel> GetActiveEvaluationParameters(Languages currentLanguage);
        IEnumerable<EvaluationParameterModel> GetEvaluationParameterForInterviewStage(Languages languageId, int? parameterTypeCode, int personalInterviewStageCode);
        int AddWithIdentity(EvaluationParameterModel entity);
        List<ParameterTypeModel> GetParameterType();
    }
}
