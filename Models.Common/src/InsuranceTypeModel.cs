/*
 * Describes one insurance type as a nullable byte code, English and Arabic names, and nullable
 * double figures. Any code or figure can be null, so code that reads them must handle a missing
 * value before doing arithmetic.
 */
using System;
using Models.Base;

namespace Models.Common
{
    public class InsuranceTypeModel
    {
        public System.Nullable<byte> InsuranceCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public Nullable<double> BE { get; set; }
        public Nullable<double> BC { get; set; }
        public Nullable<double> BMAX { get; set; }
        public Nullable<double> VE { get; set; }
        public Nullable<double> VC { get; set; }
        public Nullable<double> VMAX { get; set; }
        public Nullable<double> MinimumBasic { get; set; }
        public Nullable<double> MinimumTotalInsurance { get; set; }
    }
}
