/*
 * Unit tests for helpers that need no database: the payment result, the text and number
 * conversions, the resource captions, the hotkey binder, and the type converters for template size
 * and place. Each test builds its object directly and checks the outputs for a few typical and
 * edge inputs.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.IxlaFen.POS;
using Xunit;

namespace Elsanex.Tests
{
    public class ElsanexSupportTests
    {
        [Fact]
        public void PaymentResultIsPaidOnlyForYesOrSadadErrorCodeZero()
        {
            // A payment with an error code is judged by that code alone: 1 is unpaid and reports
            // PayStatus "NotValid", while 0 is paid.
            var sadad = new clsResultPayment { ErrorCode = 1, Amount = 1250 };
            Assert.False(sadad.Result);
            Assert.Equal("NotValid", sadad.PayStatus);
            sadad.ErrorCode = 0;
            Assert.True(sadad.Result);

            // A terminal result is judged by PayStatus instead, and PanNumber gives back the card
            // number.
            var terminal = new clsResultPayment { PayStatus = "NotValid", CardNo = "6037991234567890" };
            Assert.False(terminal.Result);
            Assert.Equal("6037991234567890", terminal.PanNumber);
            terminal.PayStatus = "Yes";
            Assert.True(terminal.Result);

            // The dialog constructor's true flag makes the result paid, and 500 becomes a decimal
            // amount.
            var fromDialog = new clsResultPayment(true, "6037", "بانک", "", 500, "");
            Assert.True(fromDialog.Result);
            Assert.Equal(500m, fromDialog.Amount);
            Assert.Equal("6037", fromDialog.CardNo);
        }

        [Fact]
        public void PaymentScreenReadsAndWritesWholeRialAmountsAndAccountCodes()
        {
            // Persian digits with a thousands separator are read as 1250, returned as a long.
            // Empty and null give 0.
            Assert.Equal(1250L, StrLib.DoCnvTextToDouble("۱,۲۵۰"));
            Assert.Equal(0L, StrLib.DoCnvTextToDouble(""));
            Assert.Equal(0L, StrLib.DoCnvTextToDouble(null));
            Assert.Equal("1,250,000", StrLib.DoCnvIntAsDouble(1250000));
            Assert.Equal("1,250", StrLib.FormatingRial(1250));
            // The code is trimmed of spaces, then cut to its first four characters.
            Assert.Equal("1234", StrLib.DoShowPOSCode(" 123456 ", 4));
            var level = new ViewLevelAfloat { codeLevelAfloat = "07" };
            // The three parent codes 1, 12 and 1201 and the level code "07" are joined with
            // hyphens.
            Assert.Equal("1-12-1201-07", StrLib.GetTextCodeKolGroupMoein(level, null, new ViewLevelAfloat(), 1, 12, 1201));
        }

        [Fact]
        public void CaptionsComeFromTheStringResourceOrFallBackToTheKey()
        {
            Assert.Equal("From User ID", ClsMain.GetResourceStr("Elsanex_FromUserID"));
            Assert.Equal("Date To", CaptionControl.GetPrintCaption("Browse_KhalaseKharidForoush.ColDateTo"));
            // A key with no resource is returned unchanged as its own caption.
            Assert.Equal("NoSuchKey", ClsMain.GetResourceStr("NoSuchKey"));
            // A single "&" mnemonic is removed, and a doubled "&&" becomes one literal "&".
            Assert.Equal("File & Edit", ClsMain.MenuTextRemoveUnderLine("&File && Edit"));
            Assert.Equal("1403/01/05", ClsMain.ReplaceNumberWithStandard("۱۴۰۳/۰۱/۰۵"));
            Assert.True(ClsMain.IsNumeric("۱۲۳"));
            Assert.False(ClsMain.IsNumeric(DBNull.Value));
            Assert.False(ClsMain.IsNumeric("12a"));
        }

        /// <summary>
        /// Makes the protected OnKeyDown callable and reports whether a handler marked the key
        /// handled.
        /// </summary>
        private class KeyScreen : Form
        {
            public bool Press(Keys key)
            {
                var e = new KeyEventArgs(key);
                OnKeyDown(e);
                return e.Handled;
            }
        }

        [Fact]
        public void KeyDefinerRunsTheScreensActionsAndEscapeFallsBackToCancel()
        {
            string ran = "";
            using (var screen = new Amin8Form())
            {
                // Escape runs CancelExecutefunction and Alt+S runs AltS. F2 has no action, so
                // RunHotkey returns false.
                var keys = new KeyDefiner { parent = screen, CancelExecutefunction = () => ran += "cancel,", AltS = () => ran += "sort," };
                keys.Attach();
                Assert.True(screen.RunHotkey(Keys.Escape));
                Assert.True(screen.RunHotkey(Keys.Alt | Keys.S));
                Assert.False(screen.RunHotkey(Keys.F2));
            }
            Assert.Equal("cancel,sort,", ran);

            ran = "";
            using (var plain = new KeyScreen())
            {
                // Binding to a plain form turns on KeyPreview, so the form sees keys before its
                // controls.
                var keys = new KeyDefiner(plain);
                // With the third argument true, plain N is not handled and only Alt+N runs the
                // action.
                keys.Add(new KeyAct(Keys.N, () => ran += "next,", true));
                keys.Add(new KeyAct(Keys.Escape, () => ran += "exit,"));
                Assert.True(plain.KeyPreview);
                Assert.False(plain.Press(Keys.N));
                Assert.True(plain.Press(Keys.Alt | Keys.N));
                Assert.True(plain.Press(Keys.Escape));
            }
            Assert.Equal("next,exit,", ran);
        }

        /// <summary>
        /// Supplies a property of type TempControlLocation whose descriptor is handed to the
        /// converter as context.
        /// </summary>
        private class Placed
        {
            public TempControlLocation Location { get; set; }
        }

        /// <summary>
        /// The smallest descriptor context a property grid passes. Only PropertyDescriptor is set,
        /// and every service lookup returns null.
        /// </summary>
        private class GridRow : ITypeDescriptorContext
        {
            public PropertyDescriptor PropertyDescriptor { get; set; }
            public IContainer Container => null;
            public object Instance => null;
            public void OnComponentChanged() { }
            public bool OnComponentChanging() => true;
            public object GetService(Type serviceType) => null;
        }

        [Fact]
        public void TemplateSizesAndPlacesAreEditedAsTwoNumbersInThePropertyGrid()
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(TempControlLocation));
            Assert.IsType<TempControlLocationConverter>(converter);
            // The two numbers are written invariantly and separated by "; ".
            Assert.Equal("1.5; 2", converter.ConvertTo(null, CultureInfo.InvariantCulture, new TempControlLocation(1.5f, 2f), typeof(string)));
            Assert.Equal("3; 4.25", TypeDescriptor.GetConverter(typeof(TempControlSize)).ConvertTo(null, CultureInfo.InvariantCulture, new TempControlSize(3f, 4.25f), typeof(string)));

            var row = new GridRow { PropertyDescriptor = TypeDescriptor.GetProperties(typeof(Placed))["Location"] };
            // Spaces around either number are ignored when the text is read back.
            var typed = (TempControlLocation)converter.ConvertFrom(row, CultureInfo.InvariantCulture, " 7 ; 8.5");
            Assert.Equal(7f, typed.X);
            Assert.Equal(8.5f, typed.Y);
            // A single number is not a pair, so reading it throws FormatException.
            Assert.Throws<FormatException>(() => converter.ConvertFrom(row, CultureInfo.InvariantCulture, "7"));
        }
    }
}
