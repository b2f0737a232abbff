/*
 * A TextBox that filters keystrokes, pastes and assignments to Text according to the selected
 * format: free text, decimal numbers or hexadecimal digits. Each KeyPress is routed by Format to a
 * per-format handler. That handler builds the text the edit would produce through GetPreText,
 * validates it with CheckDecimal or CheckHexadecimal, and cancels the key by setting Handled. The
 * handlers also recolour the box: a light gray background for empty or unfinished input, red text
 * for a decimal outside LowerLimit..UpperLimit, and otherwise the colours captured in the
 * constructor. WndProc forwards each paint message to OnPaint after the native control has drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Custome_UC {
    /// <summary>
    /// Basic Class of TextBox to support number input.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        #region Public Variables
        /// <summary>
        /// Control characters that Ctrl+C, Ctrl+V and Backspace produce in KeyPress.
        /// </summary>
        const char CopyKeyChar = (char)3;
        const char PasteKeyChar = (char)22;
        const char BackspaceKeyChar = (char)8;

        /// <summary>
        /// Colours used to restore the normal look after a red or gray highlight; they are taken
        /// once in the constructor, and later changes to BackColor or ForeColor are not picked up.
        /// </summary>
        Color mBackColor;
        Color mForeColor;

        /// <summary>
        /// Windows paint message id, matched in WndProc.
        /// </summary>
        const int WM_PAINT = 0x0F;
        #endregion

        #region Private Variables
        private Custome_UC.NumberFormat mNumberFormat = Custome_UC.NumberFormat.Text;
        private bool mFraction = false;
        /// <summary>
        /// Accepted number range; a minus sign is only allowed while the lower limit is negative.
        /// </summary>
        private double mLowerLimit = 0.0;
        private double mUpperLimit = 1.0;
        #endregion
        
        /// <summary>
        /// Initialize NumericTextBox
        /// </summary>
        public NumericTextBox()
        {
            this.KeyPress += new KeyPressEventHandler(OnKeyPress);
            this.ResumeLayout(false);            
            
            mBackColor = this.BackColor;
            mForeColor = this.ForeColor;
        }

        #region Public Properties
        /// <summary>
        /// Get or set number format
        /// </summary>
        public Custome_UC.NumberFormat Format {
            get { return mNumberFormat; }
            set { if (mNumberFormat != value) mNumberFormat = value; }
        }             
        /// <summary>
        /// Get or set number range's minimum value
        /// </summary>
        public double LowerLimit {
            get { return mLowerLimit; }
            // A new minimum is ignored unless it is below the current maximum, so raising a range
            // needs UpperLimit set first: with the default 0..1, LowerLimit = 5 is dropped until
            // UpperLimit exceeds 5.
            set { if (value < mUpperLimit) mLowerLimit = value; }
        }
        /// <summary>
        /// Get or set number range's maximum value
        /// </summary>
        public double UpperLimit {
            get { return mUpperLimit; }
            // A new maximum is kept only if it is above the current minimum; otherwise the
            // assignment is silently ignored.
            set { if (value > this.LowerLimit) mUpperLimit = value; }
        }
        /// <summary>
        /// Returns whether the number format has a decimal point.
        /// </summary>
        public bool Fractional {
            get { return mFraction; }
            // Only takes effect while Format is Decimal, so Format must be set before Fractional.
            set { if (mFraction != value) if (mNumberFormat == Custome_UC.NumberFormat.Decimal) mFraction = value; }
        }
        #endregion

        [Bindable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string Text {
            get { return base.Text; }
            set {
                // In Decimal or Hexadecimal mode the value is stored only when the checker returns
                // a negative code (-1 valid, -2 empty or unfinished such as "-"); text with an
                // illegal character is dropped without an error and the old text stays.
                switch (mNumberFormat) {
                    case Custome_UC.NumberFormat.Text:
                        base.Text = value;
                        break;
                    case Custome_UC.NumberFormat.Decimal:
                        if( CheckDecimal(value) < 0 )
                            base.Text = value;
                        break;
                    case Custome_UC.NumberFormat.Hexadecimal:
                        if( CheckHexadecimal(value) < 0 )
                            base.Text = value;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Operations when a user pressed a key
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e) {
            // Text format leaves every key to the base TextBox.
            switch (mNumberFormat) {
                case Custome_UC.NumberFormat.Text:
                    break;
                case Custome_UC.NumberFormat.Decimal:
                    KeyPressDecimal(e);
                    break;
                case Custome_UC.NumberFormat.Hexadecimal:
                    KeyPressHexadecimal(e);
                    break;
            }
        }

        /// <summary>
        /// Return mutant position in a pre-value
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Return -1 if the value OK, If a character that is mutant, Return mutant position</returns>
        private int CheckDecimal(string value) {
            // Returns -1 for a complete number, -2 for empty input or input that can still become
            // valid, or the index of the first illegal character. With fractions on and a negative
            // lower limit: "-" gives -2, "12." gives -2, "-.5" gives -2, "12.5" gives -1, "1.2.3"
            // gives 3, "1-2" gives 1.
            if( string.IsNullOrEmpty(value) )
                return -2;
            int rtn = -1;
            // Set at the first decimal point so that a second point is reported as illegal.
            Boolean fraction = false;            
            for (int i = 0; i < value.Length; i++) {
                if (!Char.IsDigit(value[i])) {
                    if (i == 0) {
                        if (value[i] == '-' && mLowerLimit < 0.0) { 
                            if ( i == value.Length - 1 )
                                rtn = -2;
                        }
                        else if (value[i] == '.' && mFraction) {
                            rtn = -2;
                        }
                        else
                            return i;
                    }
                    else {
                        if (value[i] == '.' && fraction == false && mFraction) {
                            if(value[i - 1] == '-' || i == value.Length - 1)
                                  rtn = -2;
                            fraction = true;
                        }
                        else 
                            return i;
                    }
                } 
            }
            return rtn;
        }

        /// <summary>
        /// Operations when a user pressed a key in decimal format
        /// </summary>
        /// <param name="e">Parameters for KeyPress Event</param>
        private void KeyPressDecimal(KeyPressEventArgs e) {
            // Ctrl+C goes to the base control without validation.
            if (e.KeyChar == CopyKeyChar) {
                e.Handled = false;
                return;
            }

            // Digits, Backspace, '-', '.' and Ctrl+V are checked further; every other character is
            // blocked in the else branch.
            if (!(!Char.IsDigit(e.KeyChar) && e.KeyChar != BackspaceKeyChar && e.KeyChar != '-' && e.KeyChar != '.') || e.KeyChar == PasteKeyChar) {
                // A minus sign while the lower limit is non-negative, or a point while fractions
                // are off, is blocked before any preview is built.
                if ((e.KeyChar == '-' && mLowerLimit >= 0.0) || e.KeyChar == '.' && mFraction == false) 
                    e.Handled = true;

                String clipboardText = null;
                if (e.KeyChar == PasteKeyChar && e.Handled == false) {
                    clipboardText = Clipboard.GetText();
                    // A paste is refused when the result would exceed MaxLength, with the selected
                    // text counted as replaced. For example, Text "12" with nothing selected,
                    // MaxLength 3 and "45" pasted gives 2 + 2 - 0 = 4 > 3, so the paste is
                    // blocked.
                    e.Handled = clipboardText.Length + Text.Length - this.SelectionLength > this.MaxLength;
                }

                if (e.Handled) 
                    return;
                
                // Validation judges the text as it would look after this key, not the single
                // character.
                String preText = GetPreText(clipboardText, e.KeyChar);
                int decimalCheck = CheckDecimal(preText);
                // An illegal character or an over-long result cancels the key and leaves the
                // colours unchanged; -2 still lets the key through so an unfinished number can be
                // completed.
                e.Handled = preText.Length > this.MaxLength || ! (decimalCheck < 0);
                
                if (decimalCheck == -1) {
                    // Invariant culture makes '.' the decimal separator whatever the user's
                    // locale, matching the only point CheckDecimal accepts.
                    double value = Double.Parse(preText, CultureInfo.InvariantCulture);
                    // Out-of-range values are still accepted but shown in red; with limits 0..1,
                    // typing "1.5" turns the text red.
                    this.ForeColor = (value < mLowerLimit || value > mUpperLimit) ? Color.Red : mForeColor;
                    this.BackColor = mBackColor;
                }
                else if (decimalCheck == -2) {
                    this.BackColor = Color.LightGray;
                    this.ForeColor = mForeColor;
                }
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Return mutant position in a pre-value
        /// </summary>
        /// <param name="value">Value to check</param>
        /// <returns>Return -1 if the value OK, If a character that is mutant, Return mutant position</returns>
        private int CheckHexadecimal(string value) {
            // Uses the same return codes as CheckDecimal: -2 for null or empty, the index of the
            // first non-hex character, otherwise -1. There is no sign, point or range check.
            if (string.IsNullOrEmpty(value))
                return -2;
            
            int rtn = -1;
            for (int i = 0; i < value.Length; i++) {
                if (!IsHex(value[i]))
                    return i;
            }
            return rtn;
        }

        /// <summary>
        /// Operations when a user pressed a key in hexadecimal format
        /// </summary>
        /// <param name="e">Parameters for KeyPress Event</param>
        private void KeyPressHexadecimal(KeyPressEventArgs e) {
            if (e.KeyChar == CopyKeyChar) {
                e.Handled = false;
                return;
            }

            // Hex digits in either case, Backspace and Ctrl+V go on; all other keys are blocked.
            if (!(!IsHex(e.KeyChar) && e.KeyChar != BackspaceKeyChar) || e.KeyChar == PasteKeyChar) {
                
                String clipboardText = null;
                if (e.KeyChar == PasteKeyChar) {
                    clipboardText = Clipboard.GetText();
                    // A paste is refused if it would exceed MaxLength or if the clipboard holds
                    // any non-hex character.
                    e.Handled = clipboardText.Length + Text.Length - this.SelectionLength > this.MaxLength || CheckHexadecimal(clipboardText) >= 0;
                    clipboardText.ToUpper();
                }

                if (e.Handled) 
                    return;

                // Replacing KeyChar makes the control insert the uppercase digit.
                e.KeyChar = Char.ToUpper(e.KeyChar);
                String preText = GetPreText(clipboardText, e.KeyChar);
                // Only an empty result is signalled; hex input has no range colouring.
                this.BackColor = preText.Length == 0 ? Color.LightGray : mBackColor;
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// Simulates the pending edit on a copy of Text: the selection is removed, then the pasted
        /// text or typed character is inserted at the caret. For Backspace with no selection, the
        /// character before the caret is removed, so "123" with the caret at 3 becomes "12". With a
        /// selection only the selection goes, and at position 0 nothing changes.
        /// </summary>
        private string GetPreText(String clipboard, char keyChar) {
            StringBuilder preText = new StringBuilder(this.Text);
            if (this.SelectionLength > 0)
                preText.Remove(this.SelectionStart, this.SelectionLength);

            if (keyChar == PasteKeyChar)
                preText.Insert(this.SelectionStart, clipboard);
            else if (keyChar == BackspaceKeyChar) {
                if (this.SelectionStart != 0 && this.SelectionLength == 0)
                    preText.Remove(this.SelectionStart - 1, 1);
            }
            else
                preText.Insert(this.SelectionStart, keyChar);

            return preText.ToString();
        }

        /// <summary>
        /// Return whether the character is hexadecimal number or not.
        /// </summary>
        /// <param name="c">Character</param>
        /// <returns>Return true if the character is a hexadecimal number else return false.</returns>
        private static bool IsHex(char c) { return '0' <= c && '9' >= c || 'a' <= c && 'f' >= c || 'A' <= c && 'F' >= c; }
        
        /// <summary>
        /// After the base control handles a paint message, a Graphics is made from the window
        /// handle so that OnPaint and its overrides run on top of the native drawing; the using
        /// block disposes it.
        /// </summary>
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT) {
                using (Graphics graphics = Graphics.FromHwnd(m.HWnd))
                    OnPaint(new PaintEventArgs(graphics, this.ClientRectangle));
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            if (e == null)
                throw new ArgumentNullException("e");
            
            base.OnPaint(e);
        }

        /// <summary>
        /// Numberformat for NumericTextBox
        /// </summary>
        public enum NumberFormat {
            Text = 0,
            Decimal,
            Hexadecimal,
            Integer,
        }
    }
}
