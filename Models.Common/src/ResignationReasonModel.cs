/*
 * Describes one resignation reason: a byte code, names, an optional general terminated code and
 * turnover flag, and two plain flags, one for a different track and one for hiding the reason from
 * requests.
 */
using System;
using Models.Base;

namespace Models.Common
{
    public class ResignationReasonModel
    {
        public byte ResignationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public Nullable<int> GeneralTerminatedCode { get; set; }
        public bool? NotCalculatedWithTurnover { get; set; }
        public bool HaveDifferentTrack { get; set; }
        public bool HideFromRequest { get; set; }
    }
}
