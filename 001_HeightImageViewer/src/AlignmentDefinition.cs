/*
 * Enumerations naming interactive region kinds, their handles and handle shapes, resize
 * permissions and inflate origins. Handle ids of different region kinds share numeric values, so a
 * handle id's value alone does not tell which kind of region it belongs to.
 */
namespace HeightImageViewer
{
    public enum CCHandleType
    {
        UnKnown = 0,
        Rotate,
        SizeNESW,
        SizeNWSE,
        SizeNS,
        SizeWE,
        SizeAll,
        None,
    };

    public enum CCHandleShape
    {
        UnKnown = 0,
        Rect,
        ArrowRect,
    }

    public enum CCHandleId
    {
        /// <summary>
        /// UnKnown is -1 so that 0 stays free for Center, the one id common to every region kind.
        /// </summary>
        UnKnown = -1,

        //共通
        Center = 0,

        //Rect
        Left,
        LeftTop,
        Top,
        RightTop,
        Right,
        RightBottom,
        Bottom,
        LeftBottom,

        // Edge
        EdgeUpSegTop = 1,
        EdgeUpSegBottom,
        EdgeRight,
        EdgeLeft,
        EdgeDownSegTop,
        EdgeDownSegBottom,

        // Ellips
        EllipsTop = 1,
        EllipsRight,
        EllipsBottom,
        EllipsLeft,
        /// <summary>
        /// LeftInside..BottomInside take 5..8 after EllipsLeft = 4, so they equal
        /// Right..LeftBottom.
        /// </summary>
        LeftInside = 5,
        TopInside,
        RightInside,
        BottomInside,

        // Arc
        ArcLeftOutside = 1,
        ArcLeftInside,
        StartAngle,
        EndAngle,

        // GuideLine
        StartGuideLine = 1,
        EndGuideLine,
        StartGuideAngle,
        MiddleGuideAngle,
        EndGuideAngle,
    }

    /// <summary>
    /// Each base value is one bit (X=1, Y=2, Corner=4, Center=8), so combinations are unions:
    /// ALLResizableWithinCenter = 15, AxisResizableWithinCenter = 11.
    /// </summary>
    public enum CCResizeFlag
    {
        None = 0,
        XAxisResizable = 1,
        YAxisResizable = 2,
        XYAxisResizable = XAxisResizable | YAxisResizable,
        CornerResizable = 4,
        ALLResizable = XAxisResizable | YAxisResizable | CornerResizable,
        Centerresizable = 8,
        AxisResizableWithinCenter = XAxisResizable | YAxisResizable | Centerresizable,
        ALLResizableWithinCenter = ALLResizable | Centerresizable,
        /// <summary>
        /// Vertical and Horizontal are aliases for the Y and X bits (2 and 1).
        /// </summary>
        VerticalResizable = YAxisResizable,
        HorizontalResizable = XAxisResizable
    };

    public enum CCRegionType
    {
        CREGION_TYPE_UNKNOWN = 0,
        CREGION_TYPE_RECT,
        CREGION_TYPE_EDGE,
        CREGION_TYPE_RECT_ROTATE,
        CREGION_TYPE_CIRCLE,
        CREGION_TYPE_ELLIPS,
        CREGION_TYPE_RING,
        CREGION_TYPE_ARC,
        CREGION_TYPE_POLYGON,
        CREGION_TYPE_POINT,
        CREGION_TYPE_TEXT,
        CREGION_TYPE_POLYLINE,
        CREGION_TYPE_LABEL,
        CREGION_TYPE_CROSSPOINT,
        CREGION_TYPE_ELLIPS_ROTATE,
        CREGION_TYPE_POLYGON_CUSTUM_EDITOR,
        CREGION_TYPE_RECT_CUSTUM_EDITOR,
        CREGION_TYPE_QUADRANGLE,
        CREGION_TYPE_CIRCLE_CUSTUM_EDITOR,
        CREGION_TYPE_IMAGE_CENTERPOINT,
        CREGION_TYPE_GUIDELINE,
        CREGION_TYPE_GUIDEARC,
    };

    public enum CCRegionInflateOrign
    {
        CREGION_INFLATE_ORIGIN_LEFTTOP = 0,
        CREGION_INFLATE_ORIGIN_RIGHTTOP,
        CREGION_INFLATE_ORIGIN_RIGHTBOTTOM,
        CREGION_INFLATE_ORIGIN_LEFTBOTTOM,
        CREGION_INFLATE_ORIGIN_TOP,
        CREGION_INFLATE_ORIGIN_RIGHT,
        CREGION_INFLATE_ORIGIN_BOTTOM,
        CREGION_INFLATE_ORIGIN_LEFT,
        CREGION_INFLATE_ORIGIN_CENTER,
    };
}
