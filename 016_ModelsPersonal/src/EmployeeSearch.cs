using Models.Base;

namespace Models.Personal
{
    /// <summary>
    /// The filters of an employee search.
    /// </summary>
    public class EmployeeSearch : QuickSearchModel
    {
    }
}
