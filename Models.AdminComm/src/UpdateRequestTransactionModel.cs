/*
 * Plain holder for updating an employee transaction by code, with status, body, date, comment,
 * notification URL and files. The file list starts null.
 */
using System;
using System.Collections.Generic;

namespace Models.AdminComm
{
    public class UpdateRequestTransactionModel
    {
        public int EmpTransactionCode { get; set; }
        public string Comment { get; set; }
        public string NotificationUrl { get; set; }
        public DateTime Date { get; set; }
        public string Body { get; set; }
        public int EmpTransactionStatusCode { get; set; }
        public List<EmpTransactionFileModel> TransactionFiles { get; set; }
    }
}
