/*
 * Holds two nullable codes and one required finger area code, which reads as 0 when unset.
 */
using System;

namespace Models.WorkFlow
{
    public class FingerAreaProjectDetailModel
    {
        public Nullable<int> FingerAreaProjectDetailCode { get; set; }
        public Nullable<int> FingerAreaProjectsCode { get; set; }
        public int FingerAreaCode { get; set; }
    }
}
