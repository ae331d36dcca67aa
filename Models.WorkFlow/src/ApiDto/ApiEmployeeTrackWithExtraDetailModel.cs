/*
 * Bundles an employee track record with that employee's details into one object.
 */
using Models.Personal;


namespace Models.WorkFlow.ApiDto
{
    public class ApiEmployeeTrackWithExtraDetailModel
    {

        public ApiEmployeeTrackModel EmployeeTrackDto { get; set; }
        public EmployeeModel EmployeeInfo { get; set; }
    }
}
