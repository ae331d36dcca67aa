/*
 * Holds a recruitment applicant's profile tied to one foreigner user: identity number, birth date,
 * gender, nationality, country, city, marital, military and visa codes, the driving licence issue
 * place and a CV file path. Lookup navigations resolve those codes. Eight child collections hold
 * certificates, contacts, education, experience, references, skills, training and undeclared
 * positions.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public partial class Rec_RecruitEmployee
    {
        public Rec_RecruitEmployee()
        {
            // Every child collection starts empty, so a new profile can take entries in any
            // section without null checks, and a section with no entries shows an empty set rather
            // than null.
            this.Rec_RecruitEmployeeCertificate = new HashSet<Rec_RecruitEmployeeCertificate>();
            this.Rec_RecruitEmployeeContact = new HashSet<Rec_RecruitEmployeeContact>();
            this.Rec_RecruitEmployeeEducation = new HashSet<Rec_RecruitEmployeeEducation>();
            this.Rec_RecruitEmployeeExperiance = new HashSet<Rec_RecruitEmployeeExperiance>();
            this.Rec_RecruitEmployeeReference = new HashSet<Rec_RecruitEmployeeReference>();
            this.Rec_RecruitEmployeeSkill = new HashSet<Rec_RecruitEmployeeSkill>();
            this.Rec_RecruitEmployeeTraining = new HashSet<Rec_RecruitEmployeeTraining>();
            this.Rec_RecruitEmployeeUndeclaredPosition = new HashSet<Rec_RecruitEmployeeUndeclaredPosition>();
        }

        public int RecruitEmployeeCode { get; set; }
        public string IdentityNumber { get; set; }
        public System.DateTime BirthDate { get; set; }
        /// <summary>
        /// Gender, nationality and marital codes are non-nullable bytes, so an unset value reads 0
        /// and any code must fit 0 to 255. Country and city codes, by contrast, are ints.
        /// </summary>
        public byte GenderCode { get; set; }
        public byte NationalityCode { get; set; }
        public int CountryCode { get; set; }
        public int CityCode { get; set; }
        public byte MaritalCode { get; set; }
        /// <summary>
        /// Military and visa status are nullable, so a profile may lack either one.
        /// </summary>
        public Nullable<byte> MilitaryCode { get; set; }
        public Nullable<int> VisaStatusCode { get; set; }
        public string DrivingLicenseIssuePlace { get; set; }
        public string CVFilePath { get; set; }
        public int ForeignerUserCode { get; set; }
        
        public virtual City City { get; set; }
        public virtual Country Country { get; set; }
        public virtual ForeignerUser ForeignerUser { get; set; }
        public virtual Military Military { get; set; }
        public virtual Nationality Nationality { get; set; }
        public virtual Rec_VisaStatus Rec_VisaStatus { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeCertificate> Rec_RecruitEmployeeCertificate { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeContact> Rec_RecruitEmployeeContact { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeEducation> Rec_RecruitEmployeeEducation { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeExperiance> Rec_RecruitEmployeeExperiance { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeReference> Rec_RecruitEmployeeReference { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeSkill> Rec_RecruitEmployeeSkill { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeTraining> Rec_RecruitEmployeeTraining { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeUndeclaredPosition> Rec_RecruitEmployeeUndeclaredPosition { get; set; }
        public virtual MaritalStatu MaritalStatu { get; set; }
    }
}
