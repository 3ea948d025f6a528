/*
 * Drives QuanotraTextBox's key and focus overrides directly through a subclass, under the
 * invariant culture so the decimal separator is a period. Each typed key yields 1 when it reaches
 * the text and 0 when it is blocked; leaving the box clamps numbers to Min and Max.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using LS2.Class;
using Xunit;

namespace LS2.Tests
{
    public class QuanotraTextBoxTests
    {
        // Calls the overrides as a key press and a focus change call them.
        class testbox : QuanotraTextBox
        {
            public string Type(Keys key, char chr)
            {
                // KeyDown comes first because the filter tells keys apart by key code: under
                // attAsc the same '5' passes from the keypad but not from the top row.
                OnKeyDown(new KeyEventArgs(key));
                KeyPressEventArgs e = new KeyPressEventArgs(chr);
                OnKeyPress(e);
                return e.Handled ? "0" : "1";
            }

            public string LeaveWith(string text)
            {
                Text = text;
                OnLeave(EventArgs.Empty);
                return Text;
            }
        }

        // Top-row digit, keypad digit, letter, Backspace, decimal separator: 1 reaches the text.
        static string Typed(QuanotraTextType type)
        {
            testbox box = new testbox { TextType = type };
            return box.Type(Keys.D5, '5') + box.Type(Keys.NumPad5, '5') + box.Type(Keys.A, 'a')
                + box.Type(Keys.Back, '\b') + box.Type(Keys.OemPeriod, '.');
        }

        [Fact]
        public void KeysAreFilteredByTypeAndNumbersClampedOnLeave()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            Assert.Equal("11111", Typed(QuanotraTextType.attText));
            Assert.Equal("01000", Typed(QuanotraTextType.attAsc));
            Assert.Equal("11010", Typed(QuanotraTextType.attInt));
            Assert.Equal("11011", Typed(QuanotraTextType.attDouble));
            testbox box = new testbox { TextType = QuanotraTextType.attDouble, Text = "1.5" };
            // A second separator is refused once the text holds one.
            Assert.Equal("0", box.Type(Keys.OemPeriod, '.'));
            // Shift turns a top-row digit or the separator key into a symbol.
            Assert.Equal("00", box.Type(Keys.Shift | Keys.D1, '!') + box.Type(Keys.Shift | Keys.OemPeriod, '>'));
            Assert.Equal("0", new testbox { TextType = QuanotraTextType.attInt }.Type(Keys.Shift | Keys.D1, '!'));

            box = new testbox { TextType = QuanotraTextType.attInt, Min = 1, Max = 100 };
            Assert.Equal("100", box.LeaveWith("150"));
            Assert.Equal("1", box.LeaveWith("-5"));
            Assert.Equal("", box.LeaveWith(""));
            // With Min and Max both 0 no clamping happens, so -5 and 150 stay.
            box.Min = 0;
            box.Max = 0;
            Assert.Equal("-5", box.LeaveWith("-5"));
            Assert.Equal("150", box.LeaveWith("150"));
            box = new testbox { TextType = QuanotraTextType.attDouble, Min = 0.5, Max = 50 };
            Assert.Equal("0.5", box.LeaveWith("0.1"));
            // A lone separator is kept as typed.
            Assert.Equal(".", box.LeaveWith("."));
            box = new testbox { TextType = QuanotraTextType.attText, Max = 100 };
            // Max has no effect on a text box.
            Assert.Equal("150", box.LeaveWith("150"));
        }
    }
}
