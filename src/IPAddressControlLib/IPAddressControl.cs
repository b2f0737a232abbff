using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Permissions;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    #region Enumerated Types

    /// <summary>
    /// Kind of text edit carried out on a field: none, trim, or a move of the caret to the start or
    /// the end.
    /// </summary>
    enum Action
    {
        None, Trim, Home, End
    }

    /// <summary>
    /// Specifies the direction in which to move the insertion point.
    /// </summary>
    enum Direction
    {
        /// <summary>
        /// Forward.
        /// </summary>
        Forward,
        /// <summary>
        /// Reverse.
        /// </summary>
        Reverse
    }

    /// <summary>
    /// Controls what the MoveFocus procedure will select.
    /// </summary>
    enum Selection
    {
        /// <summary>
        /// No selection.
        /// </summary>
        None,
        /// <summary>
        /// All.
        /// </summary>
        All
    }

    #endregion

    /// <summary>
    /// Entry box of an IPv4 address: four fields of 0-255 separated by dots. A blank field reads as
    /// empty in Text, so an empty box reads "...", and as 0 in IPAddress and GetAddressBytes.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        #region Fields

        private const int FieldCount = 4;
        private const int FieldMaxValue = 255;

        private readonly TextBox[] mCtlFields = new TextBox[FieldCount];
        private bool mAutoHeight;
        private bool mTextSetting;

        #endregion

        public IPAddressControl()
        {
            SuspendLayout();
            for (int i = 0; i < FieldCount; i++)
            {
                var field = new TextBox
                {
                    BorderStyle = BorderStyle.None,
                    MaxLength = 3,
                    TextAlign = HorizontalAlignment.Center,
                    TabIndex = i,
                    TabStop = i == 0,
                };
                field.KeyDown += Field_KeyDown;
                field.KeyPress += Field_KeyPress;
                field.TextChanged += Field_TextChanged;
                mCtlFields[i] = field;
                Controls.Add(field);
            }
            BackColor = SystemColors.Window;
            ResumeLayout(false);
        }

        #region Properties

        /// <summary>
        /// Whether the Tab key moves between the four fields; when false, Tab leaves the control.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowInternalTab
        {
            get { return mCtlFields[1].TabStop; }
            set
            {
                for (int i = 1; i < FieldCount; i++) mCtlFields[i].TabStop = value;
            }
        }

        /// <summary>
        /// Whether the height follows the font (the height of a field plus the border), though
        /// never below MinimumSize.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoHeight
        {
            get { return mAutoHeight; }
            set
            {
                mAutoHeight = value;
                if (value) Height = FittedHeight();
            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return mCtlFields[0].ReadOnly; }
            set
            {
                foreach (var field in mCtlFields) field.ReadOnly = value;
            }
        }

        /// <summary>
        /// Dotted form of the address; a blank field gives an empty part, e.g. "10..0.1". Setting
        /// it fills each field from its part, leaving blank a part that is not a number of 0-255.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return string.Join(".", mCtlFields.Select(f => FieldText(f))); }
            set
            {
                string old = Text;
                string[] parts = (value ?? "").Split('.');
                mTextSetting = true;
                for (int i = 0; i < FieldCount; i++)
                {
                    int part;
                    if (i < parts.Length
                        && int.TryParse(parts[i].Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out part)
                        && part <= FieldMaxValue)
                        mCtlFields[i].Text = part.ToString(CultureInfo.InvariantCulture);
                    else
                        mCtlFields[i].Text = "";
                }
                mTextSetting = false;
                if (Text != old) OnTextChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The address, with blank fields as 0.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPAddress IPAddress
        {
            get { return new IPAddress(GetAddressBytes()); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The four bytes of the address in field order, with blank fields as 0.
        /// </summary>
        public byte[] GetAddressBytes()
        {
            var bytes = new byte[FieldCount];
            for (int i = 0; i < FieldCount; i++)
            {
                byte.TryParse(FieldText(mCtlFields[i]), NumberStyles.None, CultureInfo.InvariantCulture, out bytes[i]);
            }
            return bytes;
        }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Value of a field without leading zeros, or "" when the field is blank.
        /// </summary>
        private static string FieldText(TextBox field)
        {
            int value;
            return int.TryParse(field.Text, NumberStyles.None, CultureInfo.InvariantCulture, out value)
                ? value.ToString(CultureInfo.InvariantCulture)
                : "";
        }

        private int FittedHeight()
        {
            return Math.Max(mCtlFields[0].Height + Height - ClientSize.Height, MinimumSize.Height);
        }

        /// <summary>
        /// Puts the caret in the next or previous field: with Selection.All the whole field is
        /// selected, otherwise the caret goes to the side it came from.
        /// </summary>
        private void MoveFocus(TextBox from, Direction direction, Selection selection)
        {
            int index = Array.IndexOf(mCtlFields, from) + (direction == Direction.Forward ? 1 : -1);
            if (index < 0 || index >= FieldCount) return;
            TextBox field = mCtlFields[index];
            field.Focus();
            if (selection == Selection.All) field.SelectAll();
            else ApplyAction(field, direction == Direction.Forward ? Action.Home : Action.End);
        }

        private static void ApplyAction(TextBox field, Action action)
        {
            switch (action)
            {
                case Action.Trim:
                    field.Text = FieldMaxValue.ToString(CultureInfo.InvariantCulture);
                    field.SelectionStart = field.TextLength;
                    break;
                case Action.Home:
                    field.Select(0, 0);
                    break;
                case Action.End:
                    field.Select(field.TextLength, 0);
                    break;
            }
        }

        private void Field_KeyDown(object sender, KeyEventArgs e)
        {
            var field = (TextBox)sender;
            if (field.SelectionLength != 0) return;
            if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Back) && field.SelectionStart == 0)
            {
                MoveFocus(field, Direction.Reverse, Selection.None);
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Right && field.SelectionStart == field.TextLength)
            {
                MoveFocus(field, Direction.Forward, Selection.None);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Lets through digits and control keys (editing, copy and paste). A dot or a space after
        /// some digits goes on to the next field.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || char.IsControl(e.KeyChar)) return;
            e.Handled = true;
            var field = (TextBox)sender;
            if ((e.KeyChar == '.' || e.KeyChar == ' ') && field.TextLength != 0)
                MoveFocus(field, Direction.Forward, Selection.All);
        }

        /// <summary>
        /// Keeps a field to digits of 0-255 (pasted text loses other characters, a greater value
        /// is trimmed to 255), reports the change as the control's TextChanged and moves on to
        /// the next field once three digits are typed.
        /// </summary>
        private void Field_TextChanged(object sender, EventArgs e)
        {
            if (mTextSetting) return;
            var field = (TextBox)sender;
            string digits = new string(field.Text.Where(c => c >= '0' && c <= '9').ToArray());
            if (digits != field.Text)
            {
                field.Text = digits;
                return;
            }
            int value;
            if (int.TryParse(digits, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value > FieldMaxValue)
            {
                ApplyAction(field, Action.Trim);
                return;
            }
            OnTextChanged(EventArgs.Empty);
            if (field.Focused && field.TextLength == field.MaxLength && field.SelectionStart == field.MaxLength)
                MoveFocus(field, Direction.Forward, Selection.All);
        }

        #endregion

        #region Overrides

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (mAutoHeight) height = FittedHeight();
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (mAutoHeight) Height = FittedHeight();
            PerformLayout();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (var field in mCtlFields) field.BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            foreach (var field in mCtlFields) field.ForeColor = ForeColor;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Spreads the four fields evenly over the width, each centred in height, leaving a gap
        /// for the dot after each of the first three.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Rectangle client = ClientRectangle;
            int dotWidth = DotWidth();
            int fieldWidth = Math.Max(0, (client.Width - dotWidth * (FieldCount - 1)) / FieldCount);
            int x = client.Left;
            foreach (var field in mCtlFields)
            {
                field.SetBounds(x, client.Top + (client.Height - field.Height) / 2, fieldWidth, field.Height);
                x += fieldWidth + dotWidth;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = Enabled ? ForeColor : SystemColors.GrayText;
            for (int i = 0; i < FieldCount - 1; i++)
            {
                TextBox field = mCtlFields[i];
                var dot = new Rectangle(field.Right, field.Top, mCtlFields[i + 1].Left - field.Right, field.Height);
                TextRenderer.DrawText(e.Graphics, ".", Font, dot, color,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.NoPadding);
            }
        }

        private int DotWidth()
        {
            return TextRenderer.MeasureText(".", Font, Size.Empty, TextFormatFlags.NoPadding).Width + 2;
        }

        #endregion
    }
}
