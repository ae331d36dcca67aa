using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Models.WorkFlow.Resources;

namespace Models.WorkFlow
{
    /// <summary>
    /// Search criteria for employee residences; the single division code sits beside a list of
    /// division codes.
    /// </summary>
    public class SearchEmployeeResidenceModel
    {
        /// <summary>
        /// نوع الاقامه 
        /// </summary>
        public int residenceTypeCode { get; set; }

        /// <summary>
        /// المنشاه
        /// </summary>
        public string divisionCode { get; set; }

        /// <summary>
        /// تاريخ انتهاء الاقامه
        /// </summary>
        public DateTime? residenceExpireDate { get; set; }

        /// <summary>
        /// جماعيه المنشات
        /// </summary>
        public List<string> divisionCodeList { get; set; }

        /// <summary>
        /// جماعيه حالة الموظف
        /// </summary>
        public List<int?> hRStatusCodeList { get; set; }

        /// <summary>
        /// جماعيه المنشات المسندين لهم
        /// </summary>
        public List<int?> establishmentCodeList { get; set; }

        /// <summary>
        /// نوع العميل
        /// </summary>
        public byte? generalTypeCode { get; set; }

    }
}
