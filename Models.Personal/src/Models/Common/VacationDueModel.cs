/*
 * Holds one record of leave figures for an EmployeeCode and PYear. It carries an opening value,
 * then groups of twelve nullable doubles numbered 01 to 12 for the Annual, Dayoff, Holiday and
 * Fourth kinds, each with Discount and Consume counterparts, plus Paid, balance and combined Due,
 * Consume, Discount and Total_Balance groups. The class loads, validates and saves nothing, so
 * whatever code builds the object fills every settable property. Its only logic is a set of
 * read-only total properties, each of which adds up one group of twelve each time it is read.
 */
namespace Models.Common
{
    /// <summary>
    /// Vacation Due Model
    /// </summary>
    public class VacationDueModel
    {
        /// <summary>
        /// Plain int key with no validation; zero is the default when the creating code never
        /// assigns it.
        /// </summary>
        public int EmployeeCode { get; set; }
        /// <summary>
        /// Stored as short, so any year assigned from an int must be cast by the caller; nothing
        /// here checks its range.
        /// </summary>
        public short PYear { get; set; }
        /// <summary>
        /// Opening value stored as given; none of the computed totals in this class add it in.
        /// </summary>
        public double? Open_Balanc { get; set; }
        /// <summary>
        /// Twelve-slot group summed by Total_Annual below; each slot may be null independently, and
        /// null is not treated as zero anywhere in this class.
        /// </summary>
        public double? Annual01 { get; set; }
        public double? Annual02 { get; set; }
        public double? Annual03 { get; set; }
        public double? Annual04 { get; set; }
        public double? Annual05 { get; set; }
        public double? Annual06 { get; set; }
        public double? Annual07 { get; set; }
        public double? Annual08 { get; set; }
        public double? Annual09 { get; set; }
        public double? Annual10 { get; set; }
        public double? Annual11 { get; set; }
        public double? Annual12 { get; set; }
        /// <summary>
        /// Computed on every read with C# lifted addition on double?, so one null slot makes the
        /// whole result null. For example, eleven slots of 2.5 plus Annual07 left null give null,
        /// not 27.5. With all twelve set to 2.5 the result is 30.0. Nothing is cached, so changing
        /// any slot changes the next read. There is no setter, so code that assigns properties by
        /// name cannot write to it.
        /// </summary>
        public double? Total_Annual { get { return Annual01 + Annual02 + Annual03 + Annual04 + Annual05 + Annual06 + Annual07 + Annual08 + Annual09 + Annual10 + Annual11 + Annual12; } }
        /// <summary>
        /// Discount counterpart of the Annual group, with the same twelve nullable slots and the
        /// same all-or-nothing summing in Total_DiscountAnnual.
        /// </summary>
        public double? DiscountAnnual01 { get; set; }
        public double? DiscountAnnual02 { get; set; }
        public double? DiscountAnnual03 { get; set; }
        public double? DiscountAnnual04 { get; set; }
        public double? DiscountAnnual05 { get; set; }
        public double? DiscountAnnual06 { get; set; }
        public double? DiscountAnnual07 { get; set; }
        public double? DiscountAnnual08 { get; set; }
        public double? DiscountAnnual09 { get; set; }
        public double? DiscountAnnual10 { get; set; }
        public double? DiscountAnnual11 { get; set; }
        public double? DiscountAnnual12 { get; set; }
        /// <summary>
        /// Same lifted sum as Total_Annual over the twelve DiscountAnnual slots; a single unset
        /// slot yields null. Values are plain doubles, so fractional entries such as 0.5 add with
        /// normal floating-point rounding.
        /// </summary>
        public double? Total_DiscountAnnual { get { return DiscountAnnual01 + DiscountAnnual02 + DiscountAnnual03 + DiscountAnnual04 + DiscountAnnual05 + DiscountAnnual06 + DiscountAnnual07 + DiscountAnnual08 + DiscountAnnual09 + DiscountAnnual10 + DiscountAnnual11 + DiscountAnnual12; } }
        /// <summary>
        /// Consume counterpart of the Annual group; nothing in this class subtracts these from
        /// Annual or Discount values.
        /// </summary>
        public double? ConsumeAnnual01 { get; set; }
        public double? ConsumeAnnual02 { get; set; }
        public double? ConsumeAnnual03 { get; set; }
        public double? ConsumeAnnual04 { get; set; }
        public double? ConsumeAnnual05 { get; set; }
        public double? ConsumeAnnual06 { get; set; }
        public double? ConsumeAnnual07 { get; set; }
        public double? ConsumeAnnual08 { get; set; }
        public double? ConsumeAnnual09 { get; set; }
        public double? ConsumeAnnual10 { get; set; }
        public double? ConsumeAnnual11 { get; set; }
        public double? ConsumeAnnual12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve ConsumeAnnual slots. It is null unless every slot has a value,
        /// so a caller wanting null-as-zero must fill zeros before reading.
        /// </summary>
        public double? Total_ConsumeAnnual { get { return ConsumeAnnual01 + ConsumeAnnual02 + ConsumeAnnual03 + ConsumeAnnual04 + ConsumeAnnual05 + ConsumeAnnual06 + ConsumeAnnual07 + ConsumeAnnual08 + ConsumeAnnual09 + ConsumeAnnual10 + ConsumeAnnual11 + ConsumeAnnual12; } }
        /// <summary>
        /// Independent settable value; no computed property here reads or writes it.
        /// </summary>
        public double? Mytotal { get; set; }
        /// <summary>
        /// Dayoff group, summed by Total_Dayoff with the same null rule as the Annual group.
        /// </summary>
        public double? Dayoff01 { get; set; }
        public double? Dayoff02 { get; set; }
        public double? Dayoff03 { get; set; }
        public double? Dayoff04 { get; set; }
        public double? Dayoff05 { get; set; }
        public double? Dayoff06 { get; set; }
        public double? Dayoff07 { get; set; }
        public double? Dayoff08 { get; set; }
        public double? Dayoff09 { get; set; }
        public double? Dayoff10 { get; set; }
        public double? Dayoff11 { get; set; }
        public double? Dayoff12 { get; set; }
        /// <summary>
        /// Read-only sum of Dayoff01 through Dayoff12. It returns null if any one is null; for
        /// example Dayoff03 = 1 and the rest 0 give 1.0.
        /// </summary>
        public double? Total_Dayoff { get { return Dayoff01 + Dayoff02 + Dayoff03 + Dayoff04 + Dayoff05 + Dayoff06 + Dayoff07 + Dayoff08 + Dayoff09 + Dayoff10 + Dayoff11 + Dayoff12; } }
        /// <summary>
        /// Discount counterpart of the Dayoff group.
        /// </summary>
        public double? DiscountDayoff01 { get; set; }
        public double? DiscountDayoff02 { get; set; }
        public double? DiscountDayoff03 { get; set; }
        public double? DiscountDayoff04 { get; set; }
        public double? DiscountDayoff05 { get; set; }
        public double? DiscountDayoff06 { get; set; }
        public double? DiscountDayoff07 { get; set; }
        public double? DiscountDayoff08 { get; set; }
        public double? DiscountDayoff09 { get; set; }
        public double? DiscountDayoff10 { get; set; }
        public double? DiscountDayoff11 { get; set; }
        public double? DiscountDayoff12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve DiscountDayoff slots; any null slot gives null.
        /// </summary>
        public double? Total_DiscountDayoff { get { return DiscountDayoff01 + DiscountDayoff02 + DiscountDayoff03 + DiscountDayoff04 + DiscountDayoff05 + DiscountDayoff06 + DiscountDayoff07 + DiscountDayoff08 + DiscountDayoff09 + DiscountDayoff10 + DiscountDayoff11 + DiscountDayoff12; } }
        /// <summary>
        /// Consume counterpart of the Dayoff group, stored as given.
        /// </summary>
        public double? ConsumeDayoff01 { get; set; }
        public double? ConsumeDayoff02 { get; set; }
        public double? ConsumeDayoff03 { get; set; }
        public double? ConsumeDayoff04 { get; set; }
        public double? ConsumeDayoff05 { get; set; }
        public double? ConsumeDayoff06 { get; set; }
        public double? ConsumeDayoff07 { get; set; }
        public double? ConsumeDayoff08 { get; set; }
        public double? ConsumeDayoff09 { get; set; }
        public double? ConsumeDayoff10 { get; set; }
        public double? ConsumeDayoff11 { get; set; }
        public double? ConsumeDayoff12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve ConsumeDayoff slots, recomputed on each read.
        /// </summary>
        public double? Total_ConsumeDayoff { get { return ConsumeDayoff01 + ConsumeDayoff02 + ConsumeDayoff03 + ConsumeDayoff04 + ConsumeDayoff05 + ConsumeDayoff06 + ConsumeDayoff07 + ConsumeDayoff08 + ConsumeDayoff09 + ConsumeDayoff10 + ConsumeDayoff11 + ConsumeDayoff12; } }
        /// <summary>
        /// Holiday group, summed by Total_Holiday under the same all-twelve-set rule.
        /// </summary>
        public double? Holiday01 { get; set; }
        public double? Holiday02 { get; set; }
        public double? Holiday03 { get; set; }
        public double? Holiday04 { get; set; }
        public double? Holiday05 { get; set; }
        public double? Holiday06 { get; set; }
        public double? Holiday07 { get; set; }
        public double? Holiday08 { get; set; }
        public double? Holiday09 { get; set; }
        public double? Holiday10 { get; set; }
        public double? Holiday11 { get; set; }
        public double? Holiday12 { get; set; }
        /// <summary>
        /// Read-only lifted sum of Holiday01 through Holiday12; null if any slot is null.
        /// </summary>
        public double? Total_Holiday { get { return Holiday01 + Holiday02 + Holiday03 + Holiday04 + Holiday05 + Holiday06 + Holiday07 + Holiday08 + Holiday09 + Holiday10 + Holiday11 + Holiday12; } }
        /// <summary>
        /// Discount counterpart of the Holiday group.
        /// </summary>
        public double? DiscountHoliday01 { get; set; }
        public double? DiscountHoliday02 { get; set; }
        public double? DiscountHoliday03 { get; set; }
        public double? DiscountHoliday04 { get; set; }
        public double? DiscountHoliday05 { get; set; }
        public double? DiscountHoliday06 { get; set; }
        public double? DiscountHoliday07 { get; set; }
        public double? DiscountHoliday08 { get; set; }
        public double? DiscountHoliday09 { get; set; }
        public double? DiscountHoliday10 { get; set; }
        public double? DiscountHoliday11 { get; set; }
        public double? DiscountHoliday12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve DiscountHoliday slots.
        /// </summary>
        public double? Total_DiscountHoliday { get { return DiscountHoliday01 + DiscountHoliday02 + DiscountHoliday03 + DiscountHoliday04 + DiscountHoliday05 + DiscountHoliday06 + DiscountHoliday07 + DiscountHoliday08 + DiscountHoliday09 + DiscountHoliday10 + DiscountHoliday11 + DiscountHoliday12; } }
        /// <summary>
        /// Consume counterpart of the Holiday group.
        /// </summary>
        public double? ConsumeHoliday01 { get; set; }
        public double? ConsumeHoliday02 { get; set; }
        public double? ConsumeHoliday03 { get; set; }
        public double? ConsumeHoliday04 { get; set; }
        public double? ConsumeHoliday05 { get; set; }
        public double? ConsumeHoliday06 { get; set; }
        public double? ConsumeHoliday07 { get; set; }
        public double? ConsumeHoliday08 { get; set; }
        public double? ConsumeHoliday09 { get; set; }
        public double? ConsumeHoliday10 { get; set; }
        public double? ConsumeHoliday11 { get; set; }
        public double? ConsumeHoliday12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve ConsumeHoliday slots; one unset slot makes it null.
        /// </summary>
        public double? Total_ConsumeHoliday { get { return ConsumeHoliday01 + ConsumeHoliday02 + ConsumeHoliday03 + ConsumeHoliday04 + ConsumeHoliday05 + ConsumeHoliday06 + ConsumeHoliday07 + ConsumeHoliday08 + ConsumeHoliday09 + ConsumeHoliday10 + ConsumeHoliday11 + ConsumeHoliday12; } }
        /// <summary>
        /// Twelve stored slots with no computed total in this class, unlike the groups above.
        /// </summary>
        public double? Paid01 { get; set; }
        public double? Paid02 { get; set; }
        public double? Paid03 { get; set; }
        public double? Paid04 { get; set; }
        public double? Paid05 { get; set; }
        public double? Paid06 { get; set; }
        public double? Paid07 { get; set; }
        public double? Paid08 { get; set; }
        public double? Paid09 { get; set; }
        public double? Paid10 { get; set; }
        public double? Paid11 { get; set; }
        public double? Paid12 { get; set; }
        /// <summary>
        /// Four end figures stored as given; none is derived from the numbered groups by any code
        /// in this class.
        /// </summary>
        public double? EndAnnualBalance { get; set; }
        public double? EndDayoffBalance { get; set; }
        public double? EndHolidayBalance { get; set; }
        public double? EndTotalBalance { get; set; }
        /// <summary>
        /// Per-kind balances stored as given, separate from the numbered balance slots below.
        /// </summary>
        public double? AnnualBalance { get; set; }
        public double? DayoffBalance { get; set; }
        public double? HolidayBalance { get; set; }
        /// <summary>
        /// Twelve stored Annual balance slots; nothing here computes them from Annual, Discount or
        /// Consume values, and they have no total property.
        /// </summary>
        public double? AnnualBalance01 { get; set; }
        public double? AnnualBalance02 { get; set; }
        public double? AnnualBalance03 { get; set; }
        public double? AnnualBalance04 { get; set; }
        public double? AnnualBalance05 { get; set; }
        public double? AnnualBalance06 { get; set; }
        public double? AnnualBalance07 { get; set; }
        public double? AnnualBalance08 { get; set; }
        public double? AnnualBalance09 { get; set; }
        public double? AnnualBalance10 { get; set; }
        public double? AnnualBalance11 { get; set; }
        public double? AnnualBalance12 { get; set; }
        /// <summary>
        /// Twelve stored Dayoff balance slots, set only by the creating code.
        /// </summary>
        public double? DayoffBalance01 { get; set; }
        public double? DayoffBalance02 { get; set; }
        public double? DayoffBalance03 { get; set; }
        public double? DayoffBalance04 { get; set; }
        public double? DayoffBalance05 { get; set; }
        public double? DayoffBalance06 { get; set; }
        public double? DayoffBalance07 { get; set; }
        public double? DayoffBalance08 { get; set; }
        public double? DayoffBalance09 { get; set; }
        public double? DayoffBalance10 { get; set; }
        public double? DayoffBalance11 { get; set; }
        public double? DayoffBalance12 { get; set; }
        /// <summary>
        /// Twelve stored Holiday balance slots, set only by the creating code.
        /// </summary>
        public double? HolidayBalance01 { get; set; }
        public double? HolidayBalance02 { get; set; }
        public double? HolidayBalance03 { get; set; }
        public double? HolidayBalance04 { get; set; }
        public double? HolidayBalance05 { get; set; }
        public double? HolidayBalance06 { get; set; }
        public double? HolidayBalance07 { get; set; }
        public double? HolidayBalance08 { get; set; }
        public double? HolidayBalance09 { get; set; }
        public double? HolidayBalance10 { get; set; }
        public double? HolidayBalance11 { get; set; }
        public double? HolidayBalance12 { get; set; }
        /// <summary>
        /// Three independent stored values; this class neither reads nor computes them.
        /// </summary>
        public double? PYB2 { get; set; }
        public double? PYB3 { get; set; }
        public double? PYB4 { get; set; }
        /// <summary>
        /// This combined group is numbered 1 to 12 without a leading zero, unlike the 01 to 12
        /// suffixes above, which matters when mapping columns or properties by name.
        /// </summary>
        public double? Due_Total_1 { get; set; }
        public double? Due_Total_2 { get; set; }
        public double? Due_Total_3 { get; set; }
        public double? Due_Total_4 { get; set; }
        public double? Due_Total_5 { get; set; }
        public double? Due_Total_6 { get; set; }
        public double? Due_Total_7 { get; set; }
        public double? Due_Total_8 { get; set; }
        public double? Due_Total_9 { get; set; }
        public double? Due_Total_10 { get; set; }
        public double? Due_Total_11 { get; set; }
        public double? Due_Total_12 { get; set; }
        /// <summary>
        /// Lifted sum of Due_Total_1 through Due_Total_12; null if any one is null. It adds only
        /// this group, not the per-kind groups.
        /// </summary>
        public double? Due_Total_Total { get { return Due_Total_1 + Due_Total_2 + Due_Total_3 + Due_Total_4 + Due_Total_5 + Due_Total_6 + Due_Total_7 + Due_Total_8 + Due_Total_9 + Due_Total_10 + Due_Total_11 + Due_Total_12; } }
        /// <summary>
        /// Combined consume group, numbered 1 to 12 without leading zeros; nothing in this class
        /// ties it to the per-kind Consume slots.
        /// </summary>
        public double? Consume_Total_1 { get; set; }
        public double? Consume_Total_2 { get; set; }
        public double? Consume_Total_3 { get; set; }
        public double? Consume_Total_4 { get; set; }
        public double? Consume_Total_5 { get; set; }
        public double? Consume_Total_6 { get; set; }
        public double? Consume_Total_7 { get; set; }
        public double? Consume_Total_8 { get; set; }
        public double? Consume_Total_9 { get; set; }
        public double? Consume_Total_10 { get; set; }
        public double? Consume_Total_11 { get; set; }
        public double? Consume_Total_12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve Consume_Total slots, recomputed on each read.
        /// </summary>
        public double? Consume_Total_Total { get { return Consume_Total_1 + Consume_Total_2 + Consume_Total_3 + Consume_Total_4 + Consume_Total_5 + Consume_Total_6 + Consume_Total_7 + Consume_Total_8 + Consume_Total_9 + Consume_Total_10 + Consume_Total_11 + Consume_Total_12; } }
        /// <summary>
        /// Combined discount group, numbered 1 to 12 without leading zeros.
        /// </summary>
        public double? Discount_Total_1 { get; set; }
        public double? Discount_Total_2 { get; set; }
        public double? Discount_Total_3 { get; set; }
        public double? Discount_Total_4 { get; set; }
        public double? Discount_Total_5 { get; set; }
        public double? Discount_Total_6 { get; set; }
        public double? Discount_Total_7 { get; set; }
        public double? Discount_Total_8 { get; set; }
        public double? Discount_Total_9 { get; set; }
        public double? Discount_Total_10 { get; set; }
        public double? Discount_Total_11 { get; set; }
        public double? Discount_Total_12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve Discount_Total slots; a single null slot gives null.
        /// </summary>
        public double? Discount_Total_Total { get { return Discount_Total_1 + Discount_Total_2 + Discount_Total_3 + Discount_Total_4 + Discount_Total_5 + Discount_Total_6 + Discount_Total_7 + Discount_Total_8 + Discount_Total_9 + Discount_Total_10 + Discount_Total_11 + Discount_Total_12; } }
        /// <summary>
        /// Twelve stored combined balance slots with no total property and no computation here.
        /// </summary>
        public double? Total_Balance_1 { get; set; }
        public double? Total_Balance_2 { get; set; }
        public double? Total_Balance_3 { get; set; }
        public double? Total_Balance_4 { get; set; }
        public double? Total_Balance_5 { get; set; }
        public double? Total_Balance_6 { get; set; }
        public double? Total_Balance_7 { get; set; }
        public double? Total_Balance_8 { get; set; }
        public double? Total_Balance_9 { get; set; }
        public double? Total_Balance_10 { get; set; }
        public double? Total_Balance_11 { get; set; }
        public double? Total_Balance_12 { get; set; }

        /// <summary>
        /// Fourth group, following the same 01 to 12 pattern and null rule as the Annual group.
        /// </summary>
        public double? Fourth01 { get; set; }
        public double? Fourth02 { get; set; }
        public double? Fourth03 { get; set; }
        public double? Fourth04 { get; set; }
        public double? Fourth05 { get; set; }
        public double? Fourth06 { get; set; }
        public double? Fourth07 { get; set; }
        public double? Fourth08 { get; set; }
        public double? Fourth09 { get; set; }
        public double? Fourth10 { get; set; }
        public double? Fourth11 { get; set; }
        public double? Fourth12 { get; set; }
        /// <summary>
        /// Read-only lifted sum of Fourth01 through Fourth12; null unless all twelve are set.
        /// </summary>
        public double? Total_Fourth { get { return Fourth01 + Fourth02 + Fourth03 + Fourth04 + Fourth05 + Fourth06 + Fourth07 + Fourth08 + Fourth09 + Fourth10 + Fourth11 + Fourth12; } }
        /// <summary>
        /// Discount counterpart of the Fourth group.
        /// </summary>
        public double? DiscountFourth01 { get; set; }
        public double? DiscountFourth02 { get; set; }
        public double? DiscountFourth03 { get; set; }
        public double? DiscountFourth04 { get; set; }
        public double? DiscountFourth05 { get; set; }
        public double? DiscountFourth06 { get; set; }
        public double? DiscountFourth07 { get; set; }
        public double? DiscountFourth08 { get; set; }
        public double? DiscountFourth09 { get; set; }
        public double? DiscountFourth10 { get; set; }
        public double? DiscountFourth11 { get; set; }
        public double? DiscountFourth12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve DiscountFourth slots.
        /// </summary>
        public double? Total_DiscountFourth { get { return DiscountFourth01 + DiscountFourth02 + DiscountFourth03 + DiscountFourth04 + DiscountFourth05 + DiscountFourth06 + DiscountFourth07 + DiscountFourth08 + DiscountFourth09 + DiscountFourth10 + DiscountFourth11 + DiscountFourth12; } }
        /// <summary>
        /// Consume counterpart of the Fourth group.
        /// </summary>
        public double? ConsumeFourth01 { get; set; }
        public double? ConsumeFourth02 { get; set; }
        public double? ConsumeFourth03 { get; set; }
        public double? ConsumeFourth04 { get; set; }
        public double? ConsumeFourth05 { get; set; }
        public double? ConsumeFourth06 { get; set; }
        public double? ConsumeFourth07 { get; set; }
        public double? ConsumeFourth08 { get; set; }
        public double? ConsumeFourth09 { get; set; }
        public double? ConsumeFourth10 { get; set; }
        public double? ConsumeFourth11 { get; set; }
        public double? ConsumeFourth12 { get; set; }
        /// <summary>
        /// Lifted sum of the twelve ConsumeFourth slots; one unset slot yields null.
        /// </summary>
        public double? Total_ConsumeFourth { get { return ConsumeFourth01 + ConsumeFourth02 + ConsumeFourth03 + ConsumeFourth04 + ConsumeFourth05 + ConsumeFourth06 + ConsumeFourth07 + ConsumeFourth08 + ConsumeFourth09 + ConsumeFourth10 + ConsumeFourth11 + ConsumeFourth12; } }
        /// <summary>
        /// Twelve stored Fourth balance slots with no total property; unlike the other per-kind
        /// balances, there is no single FourthBalance or EndFourthBalance property.
        /// </summary>
        public double? FourthBalance01 { get; set; }
        public double? FourthBalance02 { get; set; }
        public double? FourthBalance03 { get; set; }
        public double? FourthBalance04 { get; set; }
        public double? FourthBalance05 { get; set; }
        public double? FourthBalance06 { get; set; }
        public double? FourthBalance07 { get; set; }
        public double? FourthBalance08 { get; set; }
        public double? FourthBalance09 { get; set; }
        public double? FourthBalance10 { get; set; }
        public double? FourthBalance11 { get; set; }
        public double? FourthBalance12 { get; set; }

    }
}
