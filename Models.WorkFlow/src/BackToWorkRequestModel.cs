/*
 * Describes a back-to-work request. The entity holds the return date twice, as a Gregorian value
 * and as Hijri text, under an optional master request code. The grid type adds the same two date
 * values to the shared request grid row.
 */
using Models.Base;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace Models.WorkFlow
{
    #region BackToWorkRequestFields
    public class BackToWorkRequestFields : RequestFields
    {

    }
    #endregion

    #region BackToWorkRequestModel
    public class BackToWorkRequestModel
    {
        public int? MasterRequestCode { get; set; }
        public DateTime BackToWorkDate { get; set; }
        public string BackToWorkDateHijri { get; set; }

        public virtual ApiDto.ApiMasterRequestsModel MasterRequestCodeNavigation { get; set; }
    }
    #endregion

    #region BackToWorkRequestGridModel
    public class BackToWorkRequestGridModel : ApiDto.WfMasterRequestOutPutGridModel
    {
        public DateTime BackToWorkDate { get; set; }
        public string BackToWorkDateHijri { get; set; }
    }
    #endregion
}
