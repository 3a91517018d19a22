using System;
using System.Windows.Forms;

namespace VisionRemocon
{
    /// <summary>
    /// Text box that accepts only the permitted characters and, when AutoNewLine is set, moves the
    /// focus to the next control once the user has filled it up to MaxLength (the IP address boxes).
    /// </summary>
    public class CustomizeTextBox : TextBox
    {
        /// <summary>Characters the user may type. Empty permits every character.</summary>
        private char[] _permitChars = new char[0];
        /// <summary>Move to the next control when the box is full</summary>
        private bool _autoNewLine = false;
        /// <summary>Set when the last key press put a character into the box</summary>
        private bool _isCharTyped = false;

        /// <summary>
        /// Move to the next control when the box is full
        /// </summary>
        public bool AutoNewLine
        {
            get { return _autoNewLine; }
            set { _autoNewLine = value; }
        }

        /// <summary>
        /// Characters the user may type; control keys such as Backspace always pass
        /// </summary>
        public char[] PermitChars
        {
            get { return _permitChars; }
            set { _permitChars = (value == null) ? new char[0] : value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            _isCharTyped = false;
            if (!char.IsControl(e.KeyChar) && _permitChars.Length > 0 && Array.IndexOf(_permitChars, e.KeyChar) < 0)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
            _isCharTyped = !e.Handled && !char.IsControl(e.KeyChar);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // Only a typed character that fills the box moves on, so keys that merely enter a
            // full box (Tab, Shift+Tab, arrows) leave the focus where it is.
            bool isCharTyped = _isCharTyped;
            _isCharTyped = false;
            if (_autoNewLine && isCharTyped && !this.ReadOnly && this.Focused &&
                this.TextLength >= this.MaxLength && this.SelectionStart >= this.TextLength &&
                this.Parent != null)
            {
                this.Parent.SelectNextControl(this, true, true, false, false);
            }
        }
    }
}
