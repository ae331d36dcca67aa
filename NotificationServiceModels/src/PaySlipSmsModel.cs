/*
 * One pay slip line for an SMS: a band code with English and Arabic names, the year and period,
 * and the line amount for one employee.
 */
using System.ComponentModel.DataAnnotations;

namespace NotificationServiceModels
{
    public class PaySlipSmsModel
    {
        public int BandCode { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public int PYear { get; set; }

        public int Period { get; set; }

        public double LineValue { get; set; }

        public int EmployeeCode { get; set; }
    }
}
