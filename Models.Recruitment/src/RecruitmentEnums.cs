namespace Models.Recruitment
{
    /// <summary>
    /// The kind of a question template (QuestionKind): an evaluated (normal) question carries a grade.
    /// </summary>
    public enum QuestionKinds
    {
        Evaluated = 1,
        Information = 2,
        KillerQuestion = 3
    }

    /// <summary>
    /// A yes/no answer stored as a byte (AttendInterview, HasAnotherInterview).
    /// </summary>
    public enum BoolType : byte
    {
        False = 0,
        True = 1
    }

    /// <summary>
    /// The result of an interview stage: Select (no decision yet), Passed (advances), Failed.
    /// </summary>
    public enum ResultStatusType : byte
    {
        Select = 0,
        Passed = 1,
        Failed = 2
    }
}

namespace Models.Recruitment
{
    /// <summary>
    /// The kind of a question template as the answer checks name it (same codes as QuestionKinds).
    /// </summary>
    public enum EnumQuestionKind
    {
        KillerQuestion = 3
    }

    /// <summary>
    /// Question types (Rec_QuestionType codes) that have answer tables: 2 closed, 3 number range,
    /// 4 date range, 5 multi choice, 6 rating, 7 ranking.
    /// </summary>
    public enum QuestionTypes
    {
        ClosedQuestionType = 2,
        NumericQuestionType = 3,
        DateQuestionType = 4,
        MultiChoiceQuestionType = 5,
        RatingQuestionType = 6
    }

    public enum QuestionTypeEnum
    {
        RatingType = 6,
        RankingType = 7
    }

    /// <summary>
    /// The evaluation of an application (EvaluationStatus) and of an interview stage (TestResult).
    /// </summary>
    public enum EvaluationStatus : byte
    {
        Accepted = 1,
        Rejected = 2
    }

    /// <summary>
    /// An application evaluated as accepted has moved on to the applying stages.
    /// </summary>
    public enum EvaluationStatusType
    {
        Evaluated = 1
    }

    /// <summary>
    /// The killer questions' outcome of an application (killerQuestion): Failed has the code of
    /// EvaluationStatus.Rejected, which the dashboard counts.
    /// </summary>
    public enum EnumMatchingStatus : byte
    {
        NoKiller = 0,
        Passed = 1,
        Failed = 2
    }

    /// <summary>
    /// The sections of a candidate's CV an applicant is checked for.
    /// </summary>
    public enum EmployeeInformationType
    {
        Contacts = 1,
        Experiences = 2,
        EducationQuals = 3,
        BestSkills = 4,
        Courses = 5,
        AwardsAndCertificates = 6,
        ConnectionInformations = 7
    }

    /// <summary>
    /// Rec_ShowOnlineRecruitColumn codes of the columns an online advertisement may show.
    /// </summary>
    public enum EnumRecruitVisibilityAdvertisementColumn
    {
        AdvertisementClosing = 1
    }

    /// <summary>
    /// Rec_RecruitJob.Status.
    /// </summary>
    public enum RecruitJobStatus
    {
        Active = 1
    }
}
