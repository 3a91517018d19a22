/*
 * Hosts a CCHeightRangeColorControl in a ToolStrip and passes the range indicator update and the
 * current palette, auto-fit and range values straight through to it. When the control is attached,
 * the host subscribes to its three range events. It relays each one through an event of the same
 * type, with the same minimum and maximum. Toolbar code therefore never handles the inner control
 * directly.
 */
using System.Windows.Forms;

using HeightImageViewer.Model;

namespace HeightImageViewer
{
    class ToolStripHeightColor : ToolStripControlHost
    {
        /// <summary>
        /// The base constructor stores the new control as Control, which the typed property below
        /// casts back.
        /// </summary>
        public ToolStripHeightColor()
            : base(new CCHeightRangeColorControl())
        { }
        /// <summary>
        /// Typed access to the hosted control; every Current property below reads through it.
        /// </summary>
        public CCHeightRangeColorControl CCHeightRangeColorControl
        {
            get { return (CCHeightRangeColorControl)Control; }
        }
        /// <summary>
        /// Forwards all four arguments unchanged, with no checks at this level.
        /// </summary>
        public void UpdateHeightRangeIndicator(int rangeLower, int rangeUpper, bool bAutoRangeFit, int iPaletteType) {
            CCHeightRangeColorControl.UpdateHeightRangeIndicator(rangeLower, rangeUpper, bAutoRangeFit, iPaletteType);
        }
        // Property
        public int CurrentPaletteType
        {
            get { return CCHeightRangeColorControl.CurrentPaletteType; }
        }
        public bool CurrentAutoRangeFit
        {
            get { return CCHeightRangeColorControl.CurrentAutoRangeFit; }
        }
        public int CurrentRangeMin
        {
            get { return CCHeightRangeColorControl.CurrentRangeMin; }
        }
        public int CurrentRangeMax
        {
            get { return CCHeightRangeColorControl.CurrentRangeMax; }
        }
        // Overrides

        protected override void OnSubscribeControlEvents(Control control)
        {
            // Call the base so the base events are connected.
            base.OnSubscribeControlEvents(control);

            // Cast the control to a CCHeightRangeColorControl control.
            CCHeightRangeColorControl heightRangeColorControl = (CCHeightRangeColorControl)control;

            // Add the event.
            heightRangeColorControl.HeightRangeValueChangeStarted += new CCHeightRangeColorControl.HeightRangeValueChangeStartedEventHandler(heightRangeColorControl_HeightRangeValueChangeStarted);
            heightRangeColorControl.HeightRangeValueChanged += new CCHeightRangeColorControl.HeightRangeValueChangedEventHandler(heightRangeColorControl_HeightRangeValueChanged);
            heightRangeColorControl.HeightRangeValueFixed += new CCHeightRangeColorControl.HeightRangeValueFixedEventHandler(heightRangeColorControl_HeightRangeValueFixed);
        }

        /// <summary>
        /// ToolStripControlHost calls this when the control is detached; it removes the same three
        /// handlers that the subscribe override added.
        /// </summary>
        protected override void OnUnsubscribeControlEvents(Control control)
        {
            // Call the base method so the basic events are unsubscribed.
            base.OnUnsubscribeControlEvents(control);

            // Cast the control to a CCHeightRangeColorControl control.
            CCHeightRangeColorControl heightRangeColorControl = (CCHeightRangeColorControl)control;

            // Remove the event.
            heightRangeColorControl.HeightRangeValueChangeStarted -= new CCHeightRangeColorControl.HeightRangeValueChangeStartedEventHandler(heightRangeColorControl_HeightRangeValueChangeStarted);
            // A new delegate instance still removes the earlier one, because delegates compare by
            // target and method.
            heightRangeColorControl.HeightRangeValueChanged -= new CCHeightRangeColorControl.HeightRangeValueChangedEventHandler(heightRangeColorControl_HeightRangeValueChanged);
            heightRangeColorControl.HeightRangeValueFixed -= new CCHeightRangeColorControl.HeightRangeValueFixedEventHandler(heightRangeColorControl_HeightRangeValueFixed);
        }

        /// <summary>
        /// Subscribers receive the values the control raised, with no conversion.
        /// </summary>
        public event CCHeightRangeColorControl.HeightRangeValueChangeStartedEventHandler HeightRangeValueChangeStarted;
        public event CCHeightRangeColorControl.HeightRangeValueChangedEventHandler HeightRangeValueChanged;
        public event CCHeightRangeColorControl.HeightRangeValueFixedEventHandler HeightRangeValueFixed;

        private void heightRangeColorControl_HeightRangeValueChangeStarted(int rangeMin, int rangeMax)
        {
            // The null check skips raising when nothing on the toolbar side has subscribed;
            // invoking a null event would throw NullReferenceException.
            if (HeightRangeValueChangeStarted != null)
            {
                HeightRangeValueChangeStarted(rangeMin, rangeMax);
            }
        }

        /// <summary>
        /// Same relay pattern as above, for the change and fix events.
        /// </summary>
        private void heightRangeColorControl_HeightRangeValueChanged(int rangeMin, int rangeMax)
        {
            if (HeightRangeValueChanged != null)
            {
                HeightRangeValueChanged(rangeMin, rangeMax);
            }
        }

        private void heightRangeColorControl_HeightRangeValueFixed(int rangeMin, int rangeMax)
        {
            if (HeightRangeValueFixed != null)
            {
                HeightRangeValueFixed(rangeMin, rangeMax);
            }
        }
    }
}
