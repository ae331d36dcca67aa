using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Models.Base;
using Models.Base.Resources;
using Models.WorkFlow;
using Models.WorkFlow.AcademicDto;
using Models.WorkFlow.ApiDto;
using Models.WorkFlow.ClientRequestsDto;
using Models.WorkFlow.Resources;
using Xunit;

namespace Models.WorkFlow.Tests
{
    public class RequestValidationTests
    {
        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        private static List<string> PropertyErrors(object model, string property)
        {
            var results = new List<ValidationResult>();
            var value = model.GetType().GetProperty(property).GetValue(model);
            Validator.TryValidateProperty(value, new ValidationContext(model) { MemberName = property }, results);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        private static VacationRequestModel Vacation() => new VacationRequestModel
        {
            EmployeeId = 7, VacationTypeId = 1, TrackCode = 3, DaysCount = 5,
            FromDate = new DateTime(2024, 3, 10), ToDate = new DateTime(2024, 3, 14),
            FromDateHijri = "1445/08/29", ToDateHijri = "1445/09/04", DisclaimerSignatureDateHijri = "1445/08/28"
        };

        private static CombinedVacationsRequestDetailModel Detail(DateTime from, DateTime to) => new CombinedVacationsRequestDetailModel
        {
            VacationTypeId = 1, DaysCount = 1, FromDate = from, ToDate = to, FromDateHijri = "1445/08/29", ToDateHijri = "1445/09/01"
        };

        [Fact]
        public void RequiredAndRangeRejectAMissingFieldWithTheRequestsMessage()
        {
            Assert.Empty(Errors(Vacation()));

            var noHijri = Vacation();
            noHijri.FromDateHijri = null;
            Assert.Equal(new[] { VacationRequestRes.FromDateHijriRequired }, Errors(noHijri));

            var noTrack = Vacation();
            noTrack.TrackCode = 0;
            Assert.Equal(new[] { VacationRequestRes.TrackCodeRequired }, Errors(noTrack));
        }

        [Theory]
        [InlineData(typeof(ApiOtherEmployeeTrackModel), "RequestTypeId")]
        [InlineData(typeof(ApiEmployeeTrackModel), "RequestTypeId")]
        [InlineData(typeof(TaskForceRequestModel), "TaskForceBranchCode")]
        [InlineData(typeof(LoanRequestApiModel), "NumberOfInstallments")]
        [InlineData(typeof(AcademicCurricularActivityTypeModel), "CurricularActivityCategoryCode")]
        public void ACodeLeftOutOfAnApiBodyIsRejected(Type type, string property)
        {
            Assert.NotEmpty(PropertyErrors(Activator.CreateInstance(type), property));
        }

        [Fact]
        public void PermissionDetailLineWithReversedTimesIsRejected()
        {
            var detail = new ApiPermissionRequestDetails
            {
                EmployeeId = 7, TrackCode = 3, PermissionsDate = new DateTime(2024, 3, 10), PermissionsDateHijri = "1445/08/29",
                TimeFrom = new TimeSpan(10, 0, 0), TimeTo = new TimeSpan(9, 0, 0)
            };
            Assert.Equal(new[] { PermissionRequestRes.MsgFromTimeGreaterThanToTime }, Errors(detail));
        }

        [Fact]
        public void PendingSignerWithoutLinkedEmployeeIsNamedWithoutError()
        {
            var request = new ApiClientMasterRequestsModel { RequestTypeCodeNavigation = new ApiRequestTypeModel { DisplayUserName = 0 } };
            var user = new ApiSecurityUserModel { UserName = "sami", Name = "Sami", Arabic_Name = "سامي" };
            var signature = new ApiClientMasterRequestsSignatureModel { Turn = 0, UserCodeNavigation = user, MasterRequestCodeNavigation = request };
            request.WfMasterRequestsSignatures = new List<ApiClientMasterRequestsSignatureModel> { signature };

            Assert.Equal(new string[] { null, null }, new[] { request.UserPendingName, request.UserPendingNameAr });
            Assert.Equal(new[] { "sami - Sami", "sami - سامي" }, new[] { signature.UserName, signature.UserNameAr });
        }

        [Fact]
        public void OverTimeFinalSignatureWithoutEndDateGivesEmptyEndText()
        {
            var signature = new ApiOverTimeRequestFinalSignatureModel { OverTimeRequestCodeNavigation = new ApiOverTimeRequestModel { RequestDate = new DateTime(2024, 3, 10) } };
            Assert.Equal(new[] { "2024-03-10", "" }, new[] { signature.RequestDateStr, signature.RequestDateToStr });
        }

        [Fact]
        public void AuditKeysAndMasterTablesNameRealMembersAndTables()
        {
            Assert.NotNull(typeof(KeepingTypesModel).GetProperty(typeof(KeepingTypesModel).GetCustomAttribute<PrimaryKeyAttribute>().Name));
            Assert.Equal(typeof(NewHireRequestModel).GetCustomAttribute<TableAttribute>().Name, typeof(NewHireRequestFilesModel).GetCustomAttribute<MasterTableAttribute>().Name);
        }

        [Theory]
        [InlineData("1445/09/04", true)]
        [InlineData("1445/08/30", false)]   // Sha'ban has 29 days
        public void HijriDatesMustBeYearMonthDay(string hijri, bool valid)
        {
            var request = Vacation();
            request.ToDateHijri = hijri;
            Assert.Equal(valid ? new string[0] : new[] { ValidationMessageRes.MsgInvalidHijriDateFormat }, Errors(request));
        }

        [Theory]
        [InlineData(14, true)]
        [InlineData(10, true)]    // same day is allowed (EnableEquality)
        [InlineData(9, false)]
        public void VacationDetailToDateMayNotPrecedeFromDate(int toDay, bool valid)
        {
            var detail = Detail(new DateTime(2024, 3, 10), new DateTime(2024, 3, toDay));
            Assert.Equal(valid ? new string[0] : new[] { CombinedVacationsRequestRes.MsgToDateLessThanFromDate }, Errors(detail));
        }

        [Theory]
        [InlineData(12, true)]
        [InlineData(10, false)]   // no equality here: the return leg must be later
        [InlineData(8, false)]
        public void AirTicketOfferGoingToDateMustFollowGoingFromDate(int toDay, bool valid)
        {
            var offer = new AirTicketOfferModel { GoingFromDate = new DateTime(2024, 5, 10), GoingToDate = new DateTime(2024, 5, toDay) };
            Assert.Equal(valid ? new string[0] : new[] { AirTicketRequestRes.GoingToDateGreaterThanGoingFromDate }, PropertyErrors(offer, "GoingToDate"));
        }

        [Fact]
        public void VacationValidateComparesTheDatesOnceTheFieldsPass()
        {
            var reversed = Vacation();
            reversed.ToDate = reversed.FromDate.AddDays(-1);
            var results = new List<ValidationResult>();
            Assert.False(Validator.TryValidateObject(reversed, new ValidationContext(reversed), results, true));
            Assert.Equal(VacationRequestRes.MsgFromDateGreaterThanToDate, results.Single().ErrorMessage);
            Assert.Equal(new[] { "ToDate" }, results.Single().MemberNames);

            var sameDay = Vacation();
            sameDay.ToDate = sameDay.FromDate;
            Assert.Empty(Errors(sameDay));
        }
    }
}
