using System;
using BLL.Base;
using Models.Personal;

namespace BLL.Personal
{
    public partial class EmployeeRepository : BaseRepository, IRepository<EmployeeModel, int>
    {
        // Employees are read here and maintained elsewhere (UpdateEmployee changes the few fields
        // this part owns): adding, editing or deleting a whole employee is not offered.
        public int Add(EmployeeModel model)
        {
            throw new NotSupportedException();
        }

        public void Edit(EmployeeModel model)
        {
            throw new NotSupportedException();
        }

        public void Delete(int id)
        {
            throw new NotSupportedException();
        }
    }
}
