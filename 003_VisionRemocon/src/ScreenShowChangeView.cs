namespace VisionRemocon
{
    /// <summary>
    /// Holds the window layout of each of the screen layouts 1–5 (slot 0–4). An empty slot is
    /// null; callers check for that.
    /// </summary>
    public class ScreenShowChangeView
    {
        /// <summary>
        /// The single instance.
        /// </summary>
        private static ScreenShowChangeView screenShowChangeView;

        /// <summary>
        /// The view positions of each screen layout.
        /// </summary>
        private ViewPositionManager[] viewPositionManager;

        /// <summary>
        /// One empty slot per screen layout (MAX_VIEW_POSITION).
        /// </summary>
        public ScreenShowChangeView()
        {
            viewPositionManager = new ViewPositionManager[Properties.Settings.Default.MAX_VIEW_POSITION];
        }

        /// <summary>
        /// Created on first use, with no lock, like the other managers.
        /// </summary>
        public static ScreenShowChangeView getInstance()
        {
            if (screenShowChangeView == null)
            {
                screenShowChangeView = new ScreenShowChangeView();
            }
            return screenShowChangeView;
        }

        /// <summary>
        /// Returns the view positions of a screen layout, or null when the slot is empty or out of
        /// range.
        /// </summary>
        /// <param name="intLayoutNo">screen layout slot, from 0</param>
        public ViewPositionManager getViewPosition(int intLayoutNo)
        {
            if (intLayoutNo < 0 || intLayoutNo >= viewPositionManager.Length)
            {
                return null;
            }
            return viewPositionManager[intLayoutNo];
        }

        /// <summary>
        /// Stores the view positions of a screen layout; a slot out of range is only logged.
        /// </summary>
        /// <param name="intLayoutNo">screen layout slot, from 0</param>
        /// <param name="viewManager">view positions, or null to empty the slot</param>
        public void setViewPosition(int intLayoutNo, ViewPositionManager viewManager)
        {
            if (intLayoutNo < 0 || intLayoutNo >= viewPositionManager.Length)
            {
                Logger.writeLogOrDebug("!! ScreenShowChangeView : setViewPosition layout slot out of range : " + intLayoutNo);
                return;
            }
            viewPositionManager[intLayoutNo] = viewManager;
        }

        /// <summary>
        /// Empties every screen layout slot.
        /// </summary>
        public void clearViewPositionManager()
        {
            for (int i = 0; i < viewPositionManager.Length; i++)
            {
                viewPositionManager[i] = null;
            }
        }
    }
}
