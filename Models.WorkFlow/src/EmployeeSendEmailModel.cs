/*
 * Gathers what is needed to email about one request: its id, the employee and track code, the
 * recipient employees, and user ids.
 */
namespace Models.WorkFlow
{
    using Models.Base;
    using Models.Personal;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class EmployeeSendEmailModel
    {
       
        public long RequestId { get; set; }



        public int EmployeeCode { get; set; }

        public int TrackCode { get; set; }

        public List<EmployeeModel> ToMailingList { get; set; }
        public List<int> UserIdz { get; set; }


        /// <summary>
        /// Only ToMailingList is created here, so UserIdz stays null until a caller sets it.
        /// </summary>
        public EmployeeSendEmailModel()
        {
          
            ToMailingList = new List<EmployeeModel>();

        }
    }
}
