namespace Models.Common
{
    /// <summary>
    /// A lookup table as the common repositories read and save it.
    /// </summary>
    public class LookupTableModel
    {
        public string ActionName { get; set; }

        public int CategoryCode { get; set; }

        public string ControllerName { get; set; }

        public string DataTextFieldAr { get; set; }

        public string DataTextFieldEn { get; set; }

        public string DataValueField { get; set; }

        public int LookupTableId { get; set; }

        public string TableName { get; set; }
    }
}
