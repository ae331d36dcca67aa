/*
 * Holds requests to change an employee's data. The entity is mapped to
 * dbo.WF_ChangeEmployeeDataRequest, keyed by ChangeEmployeeDataCode, and linked to
 * dbo.WF_MasterRequests through MasterRequestCode. Each entity records one data type with its old
 * and new value. The grid type holds those detail columns as lists on the shared request grid row,
 * and the fields type adds nothing to RequestFields.
 */
using Models.Base;
using Models.BasicData;
using Models.Personal;
using Models.WorkFlow.ApiDto;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ResCommonRes = Models.Base.Resources.CommonRes;
using valMsgRes = Models.Base.Resources.ValidationMessageRes;

namespace Models.WorkFlow
{
    #region ChangeEmployeeDataRequestModel
    [Table("WF_ChangeEmployeeDataRequest", Schema = "dbo")]
    [PrimaryKey("ChangeEmployeeDataCode")]
    [MasterTable("WF_MasterRequests", "dbo")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class ChangeEmployeeDataRequestModel : IAuditModel
    {
        /// <summary>
        /// The key is nullable, so it can stay unset while the other values are filled in.
        /// </summary>
        public int? ChangeEmployeeDataCode { get; set; }
        public int EmployeeDataTypeCode { get; set; }
        public int MasterRequestCode { get; set; }
        public string NewValue { get; set; }
        public string OldValue { get; set; }
        public virtual List<EmployeeDataTypeModel> EmployeeDataTypeList { get; set; }
    }
    #endregion

    #region ChangeEmployeeDataRequestOutPutGridModel
    public class ChangeEmployeeDataRequestOutPutGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        /// <summary>
        /// Each detail column is a list here, unlike the single values on the entity, so one grid
        /// row can carry codes and values for several changes.
        /// </summary>
        public List<int> ChangeEmployeeDataCode { get; set; }
        public List<int> EmployeeDataTypeCode { get; set; }
        public List<string> NewValue { get; set; }
        public List<string> OldValue { get; set; }
    }
    #endregion

    #region ChangeEmployeeDataRequestFields
    public class ChangeEmployeeDataRequestFields : RequestFields
    {

    }
    #endregion
}
