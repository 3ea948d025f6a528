using System;
using System.Windows.Forms;
using System.Threading;

namespace   LS2.Class
{
    /// <summary>
    /// Text box that filters keystrokes by TextType and, for the numeric types, pulls the value
    /// into Min..Max when focus leaves.
    /// </summary>
    public class QuanotraTextBox : TextBox
    {
        private QuanotraTextType texttype = QuanotraTextType.attText;
        private bool nonNumberEntered = false;

        public QuanotraTextBox()
        {
        }

        private double min = 0;
        public double Min 
        {
            get { return min; }
            set { min = value; }
        }

        private double max = 0;
        public double Max 
        {
            get { return max; }
            set { max = value; }
        }

        public QuanotraTextType TextType
        {
            get { return texttype; }
            set { texttype = value; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Cleared on every key down so a rejection only applies to the key that set it;
            // OnKeyPress reads this flag to swallow the character.
            nonNumberEntered = false;
            //按键事件处理
            switch (texttype)
            {
                // attAsc accepts only the numeric keypad digits; every other key, Backspace
                // included, is rejected.
                case QuanotraTextType.attAsc:
                    { if (e.KeyValue < (int)Keys.NumPad0 || e.KeyValue > (int)Keys.NumPad9)
                      { nonNumberEntered = true; }
                        break;
                    }
                case QuanotraTextType.attInt:
                    {

                        // A top-row digit with Shift types a symbol, so it falls through to the
                        // keypad and Backspace checks.
                        if (e.Shift || (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) || (e.KeyValue < (int)Keys.D0 || e.KeyValue > (int)Keys.D9))
                        {
                            // Determine whether the keystroke is a number from the top of the keyboard.
                            if ((e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
                            {
                                // Determine whether the keystroke is a number from the keypad.
                                if (e.KeyCode != Keys.Back)
                                {
                                    // Determine whether the keystroke is a backspace.                              
                                    {
                                        nonNumberEntered = true;
                                        // A non-numerical keystroke was pressed. 
                                        // Set the flag to true and evaluate in KeyPress event.
                                    }
                                }
                            }
                        }
                    }
                    break;
                case QuanotraTextType.attDouble:
                    {
                        if (e.Shift || (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9))
                        {
                            // Determine whether the keystroke is a number from the top of the keyboard.
                            if ((e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
                            {
                                // Determine whether the keystroke is a number from the keypad.
                                int pt = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                //
                                if (e.KeyCode != Keys.Back && (e.Shift || ((e.KeyValue - 144) != pt && (e.KeyValue - 64) != pt)))
                                {
                                    // Determine whether the keystroke is a backspace or not point.                              
                                    {
                                        nonNumberEntered = true;
                                        // A non-numerical keystroke was pressed. 
                                        // Set the flag to true and evaluate in KeyPress event.
                                    }
                                }
                            }
                        }

                    }
                    break;
            }

        }
        /// <summary>
        /// On leave, attInt and attDouble text is parsed and clamped, and the clamped value is
        /// written back.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            switch (texttype)
            {
                case QuanotraTextType.attInt:
                case QuanotraTextType.attDouble:
                    {
                        string val = this.Text;
                        // Blank text, or text that is not a number, is left alone, so an empty box
                        // stays empty and is not forced to Min.
                        double d;
                        if (val.Trim() != "" && double.TryParse(val, out d))
                        {
                            // A bound of 0 or less means "no limit", so a zero or negative Max or
                            // Min is never applied. For example, with Min 0 and Max 50, 80 becomes
                            // 50 but -5 stays -5.
                            if (max > 0)
                                if (d > max) d = max;
                            if (min > 0)
                                if (d < min) d = min;
                            // Writing the value back normalises the text, so "007" becomes "7".
                            this.Text = d.ToString();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Final gate for typed characters: a key flagged in OnKeyDown, or a second decimal
        /// separator, is marked handled so it never reaches the text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            char chr;
            switch (texttype)
            {
                case QuanotraTextType.attDouble:
                    {
                        chr = System.Convert.ToChar(System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                        if (e.KeyChar == chr)
                        {
                            // A second separator is refused only when the current text already
                            // contains one; a pasted value is not checked here.
                            if (this.Text.IndexOf(chr) > -1)
                            {
                                nonNumberEntered = true;
                            }
                        }
                    }
                    break;
            }
            if (nonNumberEntered == true)
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true;
            }
        }


    }
}
