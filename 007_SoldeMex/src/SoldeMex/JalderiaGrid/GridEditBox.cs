/*
 * A text box that sits hidden until a grid cell needs in-place editing. Assigning Item moves and
 * sizes the box over that cell and loads the cell's font and value text. While the box is visible,
 * it listens for Click on its parent. Leaving the box, clicking the parent or pressing Enter
 * converts the text to the cell's value type, writes it back and hides the box. Hiding the box
 * clears Item, so any later trigger does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    public class GridEditBox : TextBox
    {
        // ========================================================================================================================

        private Item _Item = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The setter runs UpdatingItem before storing and UpdatedItem after, so assigning a cell
        /// moves the box and reloads its text at once. Assigning null leaves the position and text
        /// as they were.
        /// </summary>
        public Item Item
        {
            get => _Item;
            set
            {
                UpdatingItem();
                _Item = value;
                UpdatedItem();
            }
        }


        // ========================================================================================================================


        public GridEditBox()
        {
            // The container is created first, then the hidden, fixed-size defaults, and the event
            // handlers are wired last.
            InitializeComponent();
            InitializeMember();
            InitializeEvent();
        }


        // ========================================================================================================================


        private void InitializeEvent()
        {
            VisibleChanged += new EventHandler(GridEditBox_VisibleChanged);
            Leave += new EventHandler(Text_Update);
            KeyPress += new KeyPressEventHandler(GridEditBox_KeyPress);
        }

        private void InitializeMember()
        {
            // With AutoSize on, a TextBox fits its height to its font, which would override the
            // cell height applied in UpdatedItem.
            AutoSize = false;
            Visible = false;
        }


        // ========================================================================================================================


        private void UpdatingItem()
        {
        }

        private void UpdatedItem()
        {
            if (Item == null) return;

            // The cell rectangle uses floats, so each value is rounded to the nearest integer. A
            // cell at (10.6, 20.4) sized 80.4 by 18.6 gives location (11, 20) and size (80, 19).
            Location = Point.Round(Item.ClientRectangle.Location);
            Size = Size.Round(Item.ClientRectangle.Size);
            Font = Item.Font;
            if (Item.Value != null)
            {
                Text = Item.Value.ToString();
            }
            else
            {
                Text = "";
            }
        }


        private void GridEditBox_VisibleChanged(object sender, EventArgs e)
        {
            // * To prevent event handler from being added repeatedly by ItemVisible property setter
            if (Parent != null)
            {
                // A new delegate can unsubscribe an earlier one because delegates compare equal by
                // target and method. Removing before adding keeps at most one subscription however
                // often visibility toggles.
                Parent.Click -= new EventHandler(Text_Update);
            }

            if (Visible && Parent != null) // When activated
            {
                Parent.Click += new EventHandler(Text_Update);
            }
            else // When made invisible
            {
                // This is why SetValueOfItem writes Item.Value before setting Visible to false.
                // Hiding first would clear Item and lose the edit.
                Item = null;
            }
        }

        private void Text_Update(object sender, EventArgs e)
        {
            SetValueOfItem();
        }


        public void SetValueOfItem()
        {
            // When Enter has already committed, hiding has cleared Item, so the Leave or Click
            // that follows returns here without writing.
            if (Item == null) return;

            Item.Value = GetValueFromTextBox();
            Visible = false;
        }

        private object GetValueFromTextBox()
        {
            // A ValueType not handled by the switch keeps this null, which is then written to the
            // cell.
            object valueFromTextBox = null;
            if (Item == null)
            {
                return null;
            }

            try
            {
                // Each numeric or date branch passes the text together with the cell's current
                // value cast to the target type.
                switch (Item.ValueType)
                {
                    case GridValueType.Int:
                        {
                            // The cast throws when Value is null or of another type; the catch
                            // then keeps the cell's current value.
                            valueFromTextBox = Utility.ConvertFromString(Text, (int)Item.Value);
                            break;
                        }
                    case GridValueType.Float:
                        {
                            valueFromTextBox = Utility.ConvertFromString(Text, (float)Item.Value);
                            break;
                        }
                    case GridValueType.Double:
                        {
                            valueFromTextBox = Utility.ConvertFromString(Text, (double)Item.Value);
                            break;
                        }
                    case GridValueType.Date:
                        {
                            valueFromTextBox = Utility.ConvertFromString(Text, (DateTime)Item.Value);
                            break;
                        }
                    case GridValueType.Character:
                        {
                            // Text is stored as typed, including an empty string.
                            valueFromTextBox = Text;
                            break;
                        }
                    default:
                        break;
                }
            }
            // * Conversion failure from string, etc
            catch (Exception)
            {
                // The cell gets its own value back, so SetValueOfItem still writes and still hides
                // the box.
                valueFromTextBox = Item.Value;
            }

            return valueFromTextBox;
        }

        private void GridEditBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // To exit the edit box
            if (e.KeyChar == '\r') // '\r' comes first, before defacto 'keydown'
            {
                e.Handled = true; // If not, it emits 'ding' sound
                // * Instantly updates the item property, but not mandatory
                SetValueOfItem();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container created here is the one Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
