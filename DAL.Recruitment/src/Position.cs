/*
 * Represents a job position with salary ranges, budget and actual head counts, certificate
 * requirements, chart display switches and its job category, and gathers the recruit jobs,
 * undeclared employee positions, question templates and experience records tied to it. The
 * position key is a string, unlike the numeric codes of the other lookups, and the constructor
 * starts all four collections as empty sets. Nearly every setting is nullable, so null means unset
 * rather than zero or false.
 */
using System;
using System.Collections.Generic;

namespace DAL.Recruitment
{
    public class Position
    {
        public Position()
        {
            this.Rec_RecruitJob = new HashSet<Rec_RecruitJob>();
            this.Rec_RecruitEmployeeUndeclaredPosition = new HashSet<Rec_RecruitEmployeeUndeclaredPosition>();
            this.Rec_QuestionTemplatePositions = new HashSet<Rec_QuestionTemplatePositions>();
            this.Rec_RecruitEmployeeExperiance = new HashSet<Rec_RecruitEmployeeExperiance>();
        }

        /// <summary>
        /// PositionCode is a string key; as a reference type it starts null on a new Position.
        /// </summary>
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// LevelCode is a nullable byte, so it can hold any Level.LevelCode value from 0 through
        /// 255, or null for none.
        /// </summary>
        public Nullable<byte> LevelCode { get; set; }
        public Nullable<double> AverageSalary { get; set; }
        public Nullable<bool> HealthCertificate { get; set; }
        public Nullable<byte> GuestCode { get; set; }
        /// <summary>
        /// Budget and Actual are shorts, limited to -32768 through 32767; the Local and Foreigner
        /// splits below are doubles.
        /// </summary>
        public Nullable<short> Budget { get; set; }
        public Nullable<short> Actual { get; set; }
        public Nullable<short> GradeCode { get; set; }
        public Nullable<bool> Closed { get; set; }
        /// <summary>
        /// The class does not check that MinimumSalary is at or below MaximumSalary.
        /// </summary>
        public Nullable<double> MaximumSalary { get; set; }
        public Nullable<double> MinimumSalary { get; set; }
        public Nullable<int> Extra { get; set; }
        public Nullable<bool> CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }
        public Nullable<double> AutomaticRaiseAmount { get; set; }
        public Nullable<bool> IsFirstPosition { get; set; }
        public string UpperPosition { get; set; }
        public Nullable<bool> InFirstSlide { get; set; }
        public Nullable<bool> IsDifferent { get; set; }
        public Nullable<bool> HiddenInChart { get; set; }
        public Nullable<bool> HideEmployees { get; set; }
        public Nullable<bool> SubPosition { get; set; }
        public Nullable<int> Shape { get; set; }
        public Nullable<bool> DrivingLicenceRequired { get; set; }
        public Nullable<bool> MarineCertificateRequired { get; set; }
        public Nullable<bool> RescueCertificateRequired { get; set; }
        public Nullable<int> ShowEmployeeMax { get; set; }
        public Nullable<double> BudgetLocal { get; set; }
        public Nullable<double> BudgetForeigner { get; set; }
        public Nullable<double> ActualLocal { get; set; }
        public Nullable<double> ActualForeigner { get; set; }
        public Nullable<int> EnglishLanguageGradeCode { get; set; }
        public string WDName { get; set; }
        public string PerformanceFormType { get; set; }
        public Nullable<double> AutomaticRaiseTotalLessThan { get; set; }
        /// <summary>
        /// JobCategoryCode pairs with the Rec_JobCategory reference below; that reference is not
        /// set by the constructor and starts null.
        /// </summary>
        public Nullable<int> JobCategoryCode { get; set; }
        public Nullable<int> MappingCode { get; set; }
        public string JobDescriptionFileName { get; set; }
        public Nullable<int> PositionGroupCode { get; set; }
        public string CentralCode { get; set; }
        public virtual Rec_JobCategory Rec_JobCategory { get; set; }
        public virtual ICollection<Rec_RecruitJob> Rec_RecruitJob { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeUndeclaredPosition> Rec_RecruitEmployeeUndeclaredPosition { get; set; }
        public virtual ICollection<Rec_QuestionTemplatePositions> Rec_QuestionTemplatePositions { get; set; }
        public virtual ICollection<Rec_RecruitEmployeeExperiance> Rec_RecruitEmployeeExperiance { get; set; }
    }
}
