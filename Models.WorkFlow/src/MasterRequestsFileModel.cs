/*
 * Models the files attached to workflow requests. MasterRequestsFileModel maps to
 * WF_MasterRequestsFiles and sits under WF_MasterRequests through MasterRequestCode, and
 * NewHireRequestFilesModel follows the same pattern for new hire requests.
 * ApiNewHireRequestFilesModel repeats the new hire file members without any table mapping and adds
 * the file body as a string.
 */
using Models.Base;
using Models.WorkFlow.Resources;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.WorkFlow
{
    [Table("WF_MasterRequestsFiles", Schema = "dbo")]
    [PrimaryKey("MasterRequestFileCode")]
    [MasterTable("WF_MasterRequests")]
    [MasterTableForeignKey("MasterRequestCode")]
    public class MasterRequestsFileModel : IAuditModel
    {
        public int? MasterRequestFileCode { get; set; }
        public int? MasterRequestCode { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Stored as a byte, so the file type ranges from 0 to 255.
        /// </summary>
        public byte FileType { get; set; }
    }



    /// <summary>
    /// Document attached to a new hire request, stored in WF_NewHireRequestFiles under
    /// WF_NewHireRequest.
    /// </summary>
    [Table("WF_NewHireRequestFiles", Schema = "dbo")]
    [PrimaryKey("NewHireRequestFileCode")]
    [MasterTable("WF_NewHireRequest")]
    [MasterTableForeignKey("NewHireRequestCode")]
    public class NewHireRequestFilesModel : IAuditModel
    {
        public int NewHireRequestFileCode { get; set; }
        public int NewHireRequestCode { get; set; }
        public string FileName { get; set; }
        public int? DocumentsTypeCode { get; set; }
        public string DocumentsTypeName { get; set; }
        public bool IsSelected { get; set; }
        public bool IsMandatory { get; set; }
    }


    /// <summary>
    /// Has no table attributes, so it carries the same document data outside the database mapping.
    /// </summary>
    public class ApiNewHireRequestFilesModel : IAuditModel
    {
        public int NewHireRequestFileCode { get; set; }
        public int NewHireRequestCode { get; set; }
        public string FileName { get; set; }
        public int? DocumentsTypeCode { get; set; }
        public string DocumentsTypeName { get; set; }
        public bool IsSelected { get; set; }
        public bool IsMandatory { get; set; }
        /// <summary>
        /// The one member that NewHireRequestFilesModel lacks; by its name it holds the file
        /// content as base64 text.
        /// </summary>
        public string Filebase64 { get; set; }
        
    }
}
