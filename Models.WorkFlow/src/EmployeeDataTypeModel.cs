/*
 * Describes one kind of employee data as a dbo.WF_EmployeeDataType row keyed by
 * EmployeeDataTypeCode. It holds English and Arabic names, a column name, a byte data type,
 * controller and action names, an IsFromEmployeeExtend flag, and value and English and Arabic text
 * field names. No validation attributes apply, so any string may be null or empty.
 */
using Models.Base;
using Models.Common;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_EmployeeDataType", Schema = "dbo")]
    [PrimaryKey("EmployeeDataTypeCode")]
    public class EmployeeDataTypeModel : IAuditModel
    {
        public int? EmployeeDataTypeCode { set; get; }

        public string Name { set; get; }

        public string Arabic_Name { set; get; }

        public string ColumnName { set; get; }

        public byte DataType { set; get; }

        public string ControllerName { set; get; }

        public string ActionName { set; get; }

        public bool IsFromEmployeeExtend { get; set; }

        public string DataValueField { get; set; }

        public string DataTextFieldEn { get; set; }

        public string DataTextFieldAr { get; set; }
    }
}
