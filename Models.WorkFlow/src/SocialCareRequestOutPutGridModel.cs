using System;
using Models.WorkFlow.ApiDto;

namespace Models.WorkFlow
{
    /// <summary>
    /// Grid row for social care requests; the booking dates are non-nullable here, unlike the
    /// nullable input model.
    /// </summary>
    public class SocialCareRequestOutPutGridModel: WfMasterRequestOutPutGridModel
    {
        public int SocialCareTypeCode { get; set; }
        public string HotelName { get; set; }
        public string RoomType { get; set; }
        public int IndividualsNumber { get; set; }
        public DateTime StartBookingDate { get; set; }
        public DateTime EndBookingDate { get; set; }
        public int LoanInstallments { get; set; }
        /// <summary>
        /// Nullable, so rows without a cost show as empty.
        /// </summary>
        public float? Cost { get; set; }

        /// <summary>
        /// الحد المالي للاستحقاق
        /// </summary>
        public double DueValue { get; set; }

        /// <summary>
        /// نسبه الموظف من الاستحقاق
        /// </summary>
        public double EmployeePercentage { get; set; }


        /// <summary>
        /// الحد الحدد عدد الاقساط الذي يمكن اقتراضه في السنه الواحدة
        /// </summary>
        public int MaxInstallmentsCount { get; set; }

        /// <summary>
        /// اجمالي الخدمات الاجتماعيةني خلال السنه
        /// </summary>
        public double ToalCostInYear { get; set; }
    }
}
