/*
 * Pairs an employee search with a list of request type ids held as integers.
 */
using Models.Personal;
using System.Collections.Generic;

namespace Models.WorkFlow
{
    public  class EmpSearchWithReqCodeLst
    {
        public virtual EmployeeSearch EmpSearch { get; set; }
        public virtual List<int> RequestTypes { get; set; }
    }
}
