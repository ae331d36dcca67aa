/*
 * Holds one generic lookup entry, with its numeric and string codes, its English and Arabic names,
 * and the name of the lookup it belongs to.
 */
#region Using
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Models.Base;
using Models.Base.Resources;
using Models.Common;
using Models.Common.Resources;
using Models.BasicData.Resources;
#endregion

namespace Models.WorkFlow
{
    #region Models Classes

    public class LookUpModel
    {

        #region Properties

        public int LookUpCode { get; set; }

        /// <summary>
        /// A separate text code; nothing here keeps it equal to LookUpCode.
        /// </summary>
        public string LookUpCodeStr { get; set; }

        public string Name { get; set; }

        public string Arabic_Name { get; set; }

        public string LookupName { get; set; }

        #endregion

    }

    #endregion
}
