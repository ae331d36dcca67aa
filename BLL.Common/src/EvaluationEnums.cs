namespace BLL.Common
{
    /// <summary>
    /// Evaluation categories (EmployeeRepository.GetTargetEmployeeForEvaluation).
    /// </summary>
    public enum CategoryTypeEnum
    {
        Business = 1,
        Strategic = 2,
        Functional = 3,
        SelfEval = 4
    }

    /// <summary>
    /// The evaluator's user type for colleague evaluations, numbered as Models.Personal.UserTypeEnum.UserTypes.
    /// </summary>
    public enum UserTypeEnum
    {
        SectionManager = 1,
        DepartmentManager = 16,
        Employee = 40
    }
}
