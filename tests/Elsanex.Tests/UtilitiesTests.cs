/*
 * Checks the Utilities helpers the screens rely on: Shamsi and Gregorian date conversion, money
 * formatting with thousands separators, and number parsing from Persian digits and separators. It
 * also covers flag enumerations and the column settings that build and fill grid columns. Each
 * test calls the helpers directly with fixed values, with no database or window.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    public class UtilitiesTests
    {
        [Fact]
        public void ShamsiDatesConvertBothWaysAcrossYearEndsAndLeapYears()
        {
            // 1402 is a common year (Esfand has 29 days), 1403 a leap year (30 days).
            Assert.Equal(new DateTime(2024, 3, 19), PersianDate.Parse("1402/12/29").ToDateTime());
            // The day after 1402/12/29 is 1403/01/01, so the two Gregorian dates are exactly one
            // day apart.
            Assert.Equal(new DateTime(2024, 3, 20), PersianDate.Parse("1403/01/01").ToDateTime());
            // 1403/12/30 exists only because 1403 is a leap year. The day after it, 2025-03-21, is
            // 1404/01/01.
            Assert.Equal(new DateTime(2025, 3, 20), PersianDate.Parse("1403/12/30").ToDateTime());
            Assert.Equal("1404/01/01", PersianDate.ToShamsi(new DateTime(2025, 3, 21)));
            Assert.Equal("1403/12/30", new DateTime(2025, 3, 20).ToShamsi());
            // The 30th of the last month is invalid in 1402, where that month has 29 days.
            Assert.False(PersianDate.IsValid("1402/12/30"));
            Assert.True(PersianDate.IsValid("1403/12/30"));
            // Month 13 gives null rather than throwing.
            Assert.Null(PersianDate.ToMiladi("1403/13/01"));

            // The forms the screens type: Persian digits, short parts, eight digits, a time, a Gregorian date.
            Assert.Equal("1403/01/01", PersianDate.Parse("۱۴۰۳/۰۱/۰۱").ToString());
            // Single-digit parts are padded to two digits.
            Assert.Equal("1403/01/05", PersianDate.Parse("1403/1/5").ToString());
            // Eight digits are read as four for the year, two for the month and two for the day.
            Assert.Equal("1403/01/05", PersianDate.Parse("14030105").ToString());
            Assert.Equal("1403/01/05", PersianDate.Parse("1403/01/05 10:30").ToString());
            Assert.Equal("1403/01/01", "2024/03/20".Str_To_ShamFarsiDate_Str());
            Assert.Equal("1403/01/01", new DateTime(2024, 3, 20, 15, 30, 0).ToString().GetPersianDateFromString());

            // Day counts and month ends across the year end.
            Assert.Equal(1, PersianDate.DaysBetween("1402/12/29", "1403/01/01"));
            // A leap year holds 366 days, from 1403/01/01 to 1404/01/01.
            Assert.Equal(366, PersianDate.DaysBetween("1403/01/01", "1404/01/01"));
            // Swapping the dates gives a negative count: 1402/12/29 to 1403/01/02 is 2 days.
            Assert.Equal(-2, PersianDate.DaysBetween("1403/01/02", "1402/12/29"));
            Assert.Equal("1402/12/29", PersianDate.Parse("1402/12/05").MonthEnd().ToString());
            Assert.Equal("1403/12/30", PersianDate.Parse("1403/12/05").MonthEnd().ToString());
            // The first six months end on day 31 and months 7 to 11 on day 30. The last month ends
            // on 29 or 30, depending on the year.
            Assert.Equal("1403/06/31", PersianDate.Parse("1403/06/01").MonthEnd().ToString());
            Assert.Equal("1403/07/30", PersianDate.Parse("1403/07/15").MonthEnd().ToString());
            // June 2024 falls in 1403, whose first day is 2024-03-20.
            Assert.Equal(new DateTime(2024, 3, 20), new DateTime(2024, 6, 1).BeginningOfYear());
            // The parts are padded and a midnight time is appended.
            Assert.Equal("1403/01/01 00:00", Utils.StrToPerDate("1403/1/1"));
            Assert.Equal("اسفند", PersianDate.MonthGet("1403/12/30"));
        }

        [Fact]
        public void MoneyIsShownWithThousandsSeparators()
        {
            Assert.Equal("1,234,567", 1234567m.ToMoneyStr());
            Assert.Equal("-1,234", (-1234L).ToMoneyStr());
            Assert.Equal("0", 0.ToMoneyStr());
            // 1234.5 rounds up to 1,235 before separators are added.
            Assert.Equal("1,235", 1234.5m.RoundToString());
            Assert.Equal("1,234,567", GlobalSubs.Comma("1234567"));
            Assert.Equal("0", GlobalSubs.Comma(DBNull.Value));
            // 12340 in tomans is divided by ten: 1,234.
            Assert.Equal("1,234", 12340m.EnTomanToString());
            // Two decimals are allowed, but the trailing zero of 1234.50 is not shown.
            Assert.Equal("1,234.5", ClsNumber.ToMoney(1234.5m, 2));
        }

        [Fact]
        public void NumbersAreReadFromPersianDigitsAndSeparators()
        {
            // Persian digits are turned Latin and the Arabic thousands separator is dropped before
            // parsing.
            Assert.Equal(12345m, "۱۲٬۳۴۵".ToDecimal());
            Assert.Equal(1234567L, "1,234,567".MoToLong());
            // A trailing minus sign is read as a negative number.
            Assert.Equal(-12, "12-".ToInt());
            Assert.Equal(0, "".ToInt());
            Assert.Null("abc".ToIntNull());
            Assert.Equal(42, "٤٢".ToIntNull());
            Assert.Null(DBNull.Value.ToDecimalOrNull());
            Assert.Equal(0m, DBNull.Value.ToDecimal());
            Assert.Equal(7.5m, ((object)"7.5").ToDecimal());
            Assert.Equal(0L, clsMath.val_long(null));
            // 300 does not fit in a byte, so it is held at 255.
            Assert.Equal((byte)255, ClsNumber.NullToByte("300"));
            Assert.Equal("۱۴۰۳", ClsNumber.en2fa("1403"));
            // The Arabic forms of kaf and yeh are replaced with the Persian ones.
            Assert.Equal("کتاب یک", "كتاب يك".ArabiantoIran());
        }

        [Fact]
        public void FlagEnumerationsPassOnlyForTheirOwnBits()
        {
            // HasFlag passes only when every bit of its argument is set in the value.
            var op = FilterOperand.StringToInt | FilterOperand.GreaterThan;
            Assert.True(op.HasFlag(FilterOperand.StringToInt));
            Assert.True(op.HasFlag(FilterOperand.GreaterThan));
            Assert.False(op.HasFlag(FilterOperand.Equal));
            Assert.False(op.HasFlag(FilterOperand.StringToLong));
            // The plain choices never pass for a flag of the account card's filter.
            Assert.False(FilterOperand.Contains.HasFlag(FilterOperand.Equal));
            Assert.False(FilterOperand.Between.HasFlag(FilterOperand.StringToNull));
            // The screens' other names of a comparison are that comparison.
            Assert.Equal(FilterOperand.Contains, FilterOperand.Contain);
            Assert.Equal(FilterOperand.StartsWith, FilterOperand.BeginWith);
            // MoreThan has the same value as GreaterThan, so the combined value passes for it.
            Assert.True((FilterOperand.StringToInt | FilterOperand.MoreThan).HasFlag(FilterOperand.GreaterThan));
            Assert.NotEqual(FilterOperand.StartsWith, FilterOperand.NotStartsWith);
            // The forms' record modes are tested the same way.
            Assert.True(EnSetrr.ksetShowRecord.HasFlag(EnSetrr.ksetShowRecord));
            // Browse and ksetInsertNewRecord share no bits with ksetShowRecord.
            Assert.False(EnSetrr.Browse.HasFlag(EnSetrr.ksetShowRecord));
            Assert.False(EnSetrr.ksetInsertNewRecord.HasFlag(EnSetrr.ksetShowRecord));
        }

        [Fact]
        public void ColumnSettingsMakeTheGridColumnAndFillItsCells()
        {
            // The constructor takes the name, caption and width. The thousands setting gives the
            // column the format "#,0".
            var col = new ClsColumnProperties("Mablagh", "مبلغ", 120) { ThousandsSeperator_FLD = true, ReadOnly = true };
            var grid = new DataGridView();
            // SetColumns adds the column to the grid. col.Column then refers to that column, and
            // Index holds its position.
            col.SetColumns(ref grid);
            Assert.Same(col.Column, grid.Columns["Mablagh"]);
            Assert.Equal(grid.Columns["Mablagh"].Index, col.Index);
            Assert.Equal("مبلغ", grid.Columns["Mablagh"].HeaderText);
            Assert.Equal("#,0", grid.Columns["Mablagh"].DefaultCellStyle.Format);
            Assert.True(grid.Columns["Mablagh"].ReadOnly);
            // Settings changed after SetColumns reach the live column at once.
            col.ColVisible = false;
            col.ColHeaderText = "مبلغ کل";
            Assert.False(grid.Columns["Mablagh"].Visible);
            Assert.Equal("مبلغ کل", grid.Columns["Mablagh"].HeaderText);

            grid.Rows.Add();
            // SetValuePropertyAtCell reads the property named like the column, here Mablagh, from
            // the object and writes it into row 0.
            col.SetValuePropertyAtCell(new { Mablagh = 1500m }, 0);
            Assert.Equal(1500m, grid.Rows[0].Cells["Mablagh"].Value);
            // GetVal converts the decimal 1500 to the int asked for.
            Assert.Equal(1500, grid.Rows[0].GetVal<int>("Mablagh"));

            // The table holds one row per column settings, with Name and Visible as they were set.
            var table = ClsColumnProperties.ColumnsPropertiesAsDataRow(new[] { col });
            Assert.Equal("Mablagh", table.Rows[0]["Name"]);
            Assert.Equal(false, table.Rows[0]["Visible"]);
        }
    }
}
