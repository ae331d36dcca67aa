using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading;
using Models.AdminComm;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdminComm.Tests
{
    public class ModelsAdminCommTests
    {
        private static List<ValidationResult> Validate(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results;
        }

        [Fact]
        public void EveryResourceKeyTheModelsNameIsEmbedded()
        {
            var missing = new List<string>();
            foreach (var property in typeof(TransactionModel).Assembly.GetTypes().SelectMany(t => t.GetProperties()))
            {
                foreach (var display in property.GetCustomAttributes(typeof(DisplayAttribute), false).Cast<DisplayAttribute>().Where(a => a.ResourceType != null))
                    if (string.IsNullOrEmpty(display.GetName())) missing.Add(property.DeclaringType.Name + "." + property.Name);
                foreach (var validation in property.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>().Where(a => a.ErrorMessageResourceType != null))
                    if (string.IsNullOrEmpty(validation.FormatErrorMessage(property.Name))) missing.Add(property.DeclaringType.Name + "." + property.Name + " " + validation.ErrorMessageResourceName);
            }
            Assert.Empty(missing);
        }

        [Theory]
        [InlineData(4, null, null, 2)]
        [InlineData(4, 0, "", 2)]
        [InlineData(4, 12, "A-1", 0)]
        [InlineData(1, null, null, 0)]
        public void TransactionSerialsAreRequiredOnlyInStatusFour(int status, int? serial, string authoritySerial, int errors)
        {
            var model = new TransactionModel { TransactionStatusCode = status, TransactionSerial = serial, AuthoritySerial = authoritySerial };
            var results = model.Validate(new ValidationContext(model)).ToList();
            Assert.Equal(errors, results.Count);
            if (errors > 0)
                Assert.Equal(new[] { "TransactionSerial", "AuthoritySerial" }, results.SelectMany(r => r.MemberNames));
        }

        [Fact]
        public void HistoryTimesUseTheTwentyFourHourClock()
        {
            var history = new TransactionHistoryModel { ChangeDate = new DateTime(2024, 1, 10, 14, 30, 0), ReceivingDate = new DateTime(2024, 1, 10, 2, 30, 0) };
            Assert.Equal(new[] { "14:30", "02:30" }, new[] { history.ChangeTime, history.ReceivingTime });
        }

        [Theory]
        [InlineData("2024-01-10")]
        [InlineData("0001-01-01")]
        public void TransactionDateTextIsGregorianUnderAHijriCulture(string date)
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("ar-SA");
                Assert.Equal(date, new TransactionModel { TransactionDate = DateTime.Parse(date, CultureInfo.InvariantCulture) }.TransactionDateStr);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void DecisionRefusesItsOwnAuthorityAmongTheRecipients()
        {
            var model = new DecisionModel { AuthorityCode = 7, DecisionAuthorities = new List<DecisionAuthorityModel> { new DecisionAuthorityModel { AuthorityCode = 7 } } };
            Assert.Equal("AuthorityCode", model.Validate(new ValidationContext(model)).Single().MemberNames.Single());
            model.DecisionAuthorities[0].AuthorityCode = 8;
            Assert.Empty(model.Validate(new ValidationContext(model)));
        }

        [Theory]
        [InlineData(3, 3, "2024-01-10", "2024-01-20", "DelegatorAuthorityCode")]
        [InlineData(3, 4, "2024-01-20", "2024-01-10", "ToDate")]
        [InlineData(3, 4, "2024-01-10", "2024-01-10", null)]
        public void DelegationNeedsAnotherAuthorityAndAnEndNotBeforeItsStart(int authority, int delegator, string from, string to, string failing)
        {
            var model = new AuthorityDelegationModel { AuthorityCode = authority, DelegatorAuthorityCode = delegator, FromDate = DateTime.Parse(from), ToDate = DateTime.Parse(to) };
            var members = Validate(model).SelectMany(r => r.MemberNames).ToList();
            if (failing == null) Assert.Empty(members);
            else Assert.Contains(failing, members);
        }
    }
}
