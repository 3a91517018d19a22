/*
 * Declares an imported COM interface that samples profile values from a width-by-height source
 * buffer along a line, a zigzag of vertices, a circle and an ellipse. Source data is handed over
 * by AccessSrcDataL or AccessSrcDataS. Each shape then has a profile call, a count call and plot
 * calls in integer and F forms, and all of them return an out count plus caller-supplied arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace IPMTK
{
    /// <summary>
    /// Members bind by vtable position, so adding, removing or reordering methods misdirects calls
    /// into the native object; the Guid is what a cast to this interface queries for.
    /// </summary>
    [ComImport, Guid("A18FC123-9FF2-425D-BAF4-153ADA9BF289"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProfileLineEx
    {
        /// <summary>
        /// The two Access forms differ only in the type of the invalid-data marker, int here and
        /// short in the S form.
        /// </summary>
        void AccessSrcDataL([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] int lInvalidData);
        void AccessSrcDataS([In] Array sSrc, [In] int lWidth, [In] int lHeight, [In] short sInvalidData);
        void UnaccessSrcData();
        /// <summary>
        /// The arrays are not passed by ref, so the callee can only fill them: the caller allocates
        /// pdLineProfile, and the count returns in plLineProfileCnt.
        /// </summary>
        void LineProfile([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array pdLineProfile);
        void GetLineProfileCnt([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt);
        void GetLineProfilePlot([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        void GetLineProfilePlotF([In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        /// <summary>
        /// Zigzag vertices arrive as two parallel arrays, X in lPointX and Y in lPointY.
        /// </summary>
        void ZigzagProfile([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array pdZigzagProfile);
        void GetZigzagProfileCnt([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt);
        void GetZigzagPointIndex([In] Array lPointX, [In] Array lPointY, [In, Out] Array lPointIndex);
        void GetZigzagProfilePlot([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array lPlotX, [In, Out] Array lPlotY);
        void GetZigzagProfilePlotF([In] Array lPointX, [In] Array lPointY, out int plZigzagProfileCnt, [In, Out] Array fPlotX, [In, Out] Array fPlotY);
        void CircleProfile([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCircleProfileCnt, [In, Out] Array pdCircleProfile);
        void GetCircleProfileCnt([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCircleProfileCnt);
        void GetCirclePlot([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        void GetCirclePlotF([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
        void EllipseProfile([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipseProfileCnt, [In, Out] Array pdEllipseProfile);
        void GetEllipseProfileCnt([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipseProfileCnt);
        void GetEllipsePlot([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array lPointX, [In, Out] Array lPointY);
        void GetEllipsePlotF([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, [In, Out] Array fPointX, [In, Out] Array fPointY);
    }
}
