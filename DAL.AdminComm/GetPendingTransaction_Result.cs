namespace DAL.AdminComm
{
    using System;

    /// <summary>
    /// A row of the GetPendingTransaction stored procedure.
    /// </summary>
    public partial class GetPendingTransaction_Result
    {
        public int TransactionCode { get; set; }
    }
}
