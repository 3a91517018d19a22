namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// These are the exception messages used by the grid and its overlays. Each one names the
    /// operation that failed, so a message points straight to the failing call. The OverlaySetUp
    /// and OverlayTearDown messages cover subscribing an overlay to a grid's update event and
    /// unsubscribing it. OverlayKeyExist is the message for an overlay whose key is already
    /// registered. Changing any of these strings changes the text that users and logs see.
    /// </summary>
    public static class ErrorInformation
    {
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridGetColumn = "Error JalderiaGrid.GetColumn!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridGetRow = "Error JalderiaGrid.GetRow!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridGetItem = "Error JalderiaGrid.GetItem!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridGetLinePen = "Error JalderiaGrid.GetLinePen!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridInsertColumn = "Error JalderiaGrid.InsertColumn!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridAddColumn = "Error JalderiaGrid.AddColumn!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridInsertRow = "Error JalderiaGrid.InsertRow!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridAddRow = "Error JalderiaGrid.AddRow!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridAddItem = "Error JalderiaGrid.AddItem!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridRemoveColumn = "Error JalderiaGrid.RemoveColumn!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridRemoveRow = "Error JalderiaGrid.RemoveRow!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridRemoveItem = "Error JalderiaGrid.RemoveItem!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridSetLine = "Error JalderiaGrid.SetLine!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridAddLine = "Error JalderiaGrid.AddLine!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridRemoveLine = "Error JalderiaGrid.RemoveLine!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridAddOverlay = "Error JalderiaGrid.AddOverlay!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridGetOverlay = "Error JalderiaGrid.GetOverlay!";
        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridRemoveOverlay = "Error JalderiaGrid.RemoveOverlay!";

    ///////////////////////////////////////FOR JalderiaGridOverlay//////////////////////////////

        /// <summary>
        /// Error
        /// </summary>
        public const string CustomGridOverlay = "Error JalderiaGridOverlay.SetUp";
        /// <summary>
        /// Error
        /// </summary>
        public const string OverlaySetUp = "Falied to Set Up JalderiaGridOverlay!";
        /// <summary>
        /// Error
        /// </summary>
        public const string OverlayTearDown = "Falied to Tear Down JalderiaGridOverlay!";
        /// <summary>
        /// Error
        /// </summary>
        public const string OverlayKeyExist = "The Same Key is Set Up!";

    }
}
