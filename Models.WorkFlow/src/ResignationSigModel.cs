/*
 * Carries only a signature step's date, user, user type and approval byte, a subset of the fields
 * in DisclaimerRequestSignatureModel.
 */
using Models.Personal;
using System;
using System.ComponentModel.DataAnnotations;

namespace Models.WorkFlow
{
    public class ResignationSigModel
    {
        public DateTime? SignatureDate { get; set; }

        public int UserCode { get; set; }

        public int? UserTypeCode { get; set; }

        public byte Approved { get; set; }

    }
}
