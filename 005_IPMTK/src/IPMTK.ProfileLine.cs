/*
 * Declares the managed binding of a COM interface whose methods are named for line, zigzag, circle
 * and ellipse geometries, plus a group that reduces an existing buffer of values to one double.
 * The work itself happens inside the COM object; each call here only marshals its arguments and
 * dispatches through the interface's vtable. Most geometries come in families: one method returns
 * only an int count, and others take the same geometry and fill either caller-supplied
 * System.Array arguments or memory given by 64-bit address values. For the address-based methods,
 * whose names end in x, the marshaler neither copies nor checks anything, so buffer size and
 * lifetime rest wholly with the caller.
 */
namespace IPMTK {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the IID the runtime asks the COM object for when an object is cast to this
    /// interface, and a mismatch makes the cast throw InvalidCastException. InterfaceIsIUnknown
    /// means calls go through a plain vtable after IUnknown's three slots, in declaration order, so
    /// adding, removing or reordering members shifts every later slot and calls the wrong native
    /// method. Because PreserveSig is not set, a failure HRESULT from any method surfaces as a
    /// thrown exception rather than a return value.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B8EDF30B-5AAB-4140-A1F7-FE0E37B56AB1")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IProfileLine {
        
        /// <summary>
        /// Takes only the grid size and two int end points and reports a count through
        /// plLineProfileCnt. No buffer is involved, so it can be called before allocating anything
        /// for GetLineProfilePlot or LineProfileLx/Sx, which accept the same geometry arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfileCnt(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        [In] int lEndPointX, 
                        [In] int lEndPointY, 
                        out int plLineProfileCnt);
        
        /// <summary>
        /// Same geometry as GetLineProfileCnt, plus two arrays marked In, Out, so values the COM
        /// object writes into them are seen by the caller after the call. No array length is passed
        /// beside them, so the caller must size the arrays to hold the plLineProfileCnt entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfilePlot(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        [In] int lEndPointX, 
                        [In] int lEndPointY, 
                        out int plLineProfileCnt, 
                        [In, Out] System.Array lPointX, 
                        [In, Out] System.Array lPointY);
        
        /// <summary>
        /// Differs from GetLineProfilePlot only in the f-prefixed array names; System.Array fixes
        /// no element type, so the type of array passed must match what the COM object expects for
        /// this variant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfilePlotF(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        [In] int lEndPointX, 
                        [In] int lEndPointY, 
                        out int plLineProfileCnt, 
                        [In, Out] System.Array fPointX, 
                        [In, Out] System.Array fPointY);
        
        /// <summary>
        /// The vertices arrive as two input-only arrays with no separate vertex count, unlike
        /// GetZigzagProfileCntx, so their own lengths are all the callee receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfileCnt(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] System.Array lPointX, 
                        [In] System.Array lPointY, 
                        out int plZigzagProfileCnt);
        
        /// <summary>
        /// Returns no count, so lPointIndex must already be sized by the caller; it is the method's
        /// only output and is marked In, Out so the writes come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagPointIndex(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] System.Array lPointX, 
                        [In] System.Array lPointY, 
                        [In, Out] System.Array lPointIndex);
        
        /// <summary>
        /// Combines count and plot in one call: plZigzagProfileCnt is set while lPlotX and lPlotY
        /// are filled, and the vertex arrays stay input-only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfilePlot(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] System.Array lPointX, 
                        [In] System.Array lPointY, 
                        out int plZigzagProfileCnt, 
                        [In, Out] System.Array lPlotX, 
                        [In, Out] System.Array lPlotY);
        
        /// <summary>
        /// Same as GetZigzagProfilePlot with f-prefixed output arrays, whose element type again
        /// comes from the array objects passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfilePlotF(
                        [In] int lWidth, 
                        [In] int lHeight, 
                        [In] System.Array lPointX, 
                        [In] System.Array lPointY, 
                        out int plZigzagProfileCnt, 
                        [In, Out] System.Array fPlotX, 
                        [In, Out] System.Array fPlotY);
        
        /// <summary>
        /// The circle is given by a center and a start point rather than a radius, and unlike the
        /// line and zigzag counts no grid width or height is passed, so nothing here lets the
        /// callee clip to grid bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCircleProfileCnt(
                        [In] int lCenterPointX, 
                        [In] int lCenterPointY, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        out int plCircleProfileCnt);
        
        /// <summary>
        /// Plot counterpart of GetCircleProfileCnt, taking the same four coordinates, with the
        /// count returned alongside two In, Out arrays.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCirclePlot(
                        [In] int lCenterPointX, 
                        [In] int lCenterPointY, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        out int plCirclePlotCnt, 
                        [In, Out] System.Array lPointX, 
                        [In, Out] System.Array lPointY);
        
        /// <summary>
        /// f-prefixed counterpart of GetCirclePlot; the signature is otherwise identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCirclePlotF(
                        [In] int lCenterPointX, 
                        [In] int lCenterPointY, 
                        [In] int lStartPointX, 
                        [In] int lStartPointY, 
                        out int plCirclePlotCnt, 
                        [In, Out] System.Array fPointX, 
                        [In, Out] System.Array fPointY);
        
        /// <summary>
        /// The ellipse is described by a top-left corner and lRectWidth/lRectHeight, which are the
        /// bounding rectangle's size and not the grid size; the ellipse Cnt and Plot methods take
        /// no grid size at all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEllipseProfileCnt(
                        [In] int lLeftTopPointX, 
                        [In] int lLeftTopPointY, 
                        [In] int lRectWidth, 
                        [In] int lRectHeight, 
                        out int plEllipseProfileCnt);
        
        /// <summary>
        /// Plot counterpart of GetEllipseProfileCnt; the output arrays must be sized by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEllipsePlot(
                        [In] int lLeftTopPointX, 
                        [In] int lLeftTopPointY, 
                        [In] int lRectWidth, 
                        [In] int lRectHeight, 
                        out int plEllipsePlotCnt, 
                        [In, Out] System.Array lPointX, 
                        [In, Out] System.Array lPointY);
        
        /// <summary>
        /// f-prefixed counterpart of GetEllipsePlot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEllipsePlotF(
                        [In] int lLeftTopPointX, 
                        [In] int lLeftTopPointY, 
                        [In] int lRectWidth, 
                        [In] int lRectHeight, 
                        out int plEllipsePlotCnt, 
                        [In, Out] System.Array fPointX, 
                        [In, Out] System.Array fPointY);
        
        /// <summary>
        /// Reads from the address in lSrcPtr and writes to the address in pdLineProfilePtr. Both
        /// are plain long values, so the runtime neither pins nor copies anything, and the memory
        /// must stay valid and unmoved for the whole call. lInvalidData is an int here, whereas
        /// LineProfileSx takes a short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineProfileLx(
                        [In] long lSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, [In] int lInvalidData, out int plLineProfileCnt, 
                        [In] long pdLineProfilePtr);
        
        /// <summary>
        /// Matches LineProfileLx except for the short sInvalidData. Passing an int value requires
        /// an explicit cast in C#, because int does not convert implicitly to short.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineProfileSx(
                        [In] long sSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, [In] short sInvalidData, out int plLineProfileCnt, 
                        [In] long pdLineProfilePtr);
        
        /// <summary>
        /// Address form of GetLineProfilePlot: same geometry and count, but the outputs go to raw
        /// memory at lPointXPtr and lPointYPtr, with no copy-back step and no length check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfilePlotx(
                        [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr);
        
        /// <summary>
        /// Address form of GetLineProfilePlotF, with the same caller-owned buffer rules as
        /// GetLineProfilePlotx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfilePlotFx(
                        [In] int lWidth, [In] int lHeight, [In] int lStartPointX, [In] int lStartPointY, [In] int lEndPointX, [In] int lEndPointY, out int plLineProfileCnt, 
                        [In] long fPointXPtr, 
                        [In] long fPointYPtr);
        
        /// <summary>
        /// Unlike the array-based zigzag methods, the vertex count is explicit in lPointCnt,
        /// because raw addresses carry no length. The source, both vertex buffers and the result
        /// buffer are all caller-owned memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZigzagProfileLx(
                        [In] long lSrcPtr, [In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, 
                        [In] int lInvalidData, out int plZigzagProfileCnt, 
                        [In] long pdZigzagProfilePtr);
        
        /// <summary>
        /// short-invalid-value counterpart of ZigzagProfileLx, with identical address and count
        /// parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ZigzagProfileSx(
                        [In] long sSrcPtr, [In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, 
                        [In] short sInvalidData, out int plZigzagProfileCnt, 
                        [In] long pdZigzagProfilePtr);
        
        /// <summary>
        /// Address counterpart of GetZigzagProfileCnt, where lPointCnt replaces the vertex arrays'
        /// lengths.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfileCntx([In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, out int plZigzagProfileCnt);
        
        /// <summary>
        /// Address counterpart of GetZigzagPointIndex. No index count is returned, so the caller
        /// must size the buffer at lPointIndexPtr itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagPointIndexx([In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, 
                        [In] long lPointIndexPtr);
        
        /// <summary>
        /// Address counterpart of GetZigzagProfilePlot; the plot buffers at lPlotXPtr and lPlotYPtr
        /// receive data while plZigzagProfileCnt reports the count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfilePlotx([In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, 
                        out int plZigzagProfileCnt, 
                        [In] long lPlotXPtr, 
                        [In] long lPlotYPtr);
        
        /// <summary>
        /// Address counterpart of GetZigzagProfilePlotF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetZigzagProfilePlotFx([In] int lWidth, [In] int lHeight, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr, 
                        [In] int lPointCnt, 
                        out int plZigzagProfileCnt, 
                        [In] long fPlotXPtr, 
                        [In] long fPlotYPtr);
        
        /// <summary>
        /// Unlike GetCircleProfileCnt, this takes lWidth and lHeight alongside the source address,
        /// the same center/start geometry and an int invalid value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CircleProfileLx(
                        [In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, [In] int lInvalidData, out int plCircleProfileCnt, 
                        [In] long pdCircleProfilePtr);
        
        /// <summary>
        /// Same as CircleProfileLx but with the short sInvalidData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CircleProfileSx(
                        [In] long sSrcPtr, [In] int lWidth, [In] int lHeight, [In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, [In] short sInvalidData, out int plCircleProfileCnt, 
                        [In] long pdCircleProfilePtr);
        
        /// <summary>
        /// Address counterpart of GetCirclePlot; its geometry arguments match GetCircleProfileCnt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCirclePlotx([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr);
        
        /// <summary>
        /// Address counterpart of GetCirclePlotF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCirclePlotFx([In] int lCenterPointX, [In] int lCenterPointY, [In] int lStartPointX, [In] int lStartPointY, out int plCirclePlotCnt, 
                        [In] long fPointXPtr, 
                        [In] long fPointYPtr);
        
        /// <summary>
        /// Takes both the grid size (lWidth, lHeight) and the ellipse's bounding rectangle
        /// (lRectWidth, lRectHeight). These are easy to swap, since all four are ints and adjacent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EllipseProfileLx(
                        [In] long lSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, [In] int lInvalidData, out int plEllipseProfileCnt, 
                        [In] long pdEllipseProfilePtr);
        
        /// <summary>
        /// Same as EllipseProfileLx but with the short sInvalidData.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EllipseProfileSx(
                        [In] long sSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, [In] short sInvalidData, out int plEllipseProfileCnt, 
                        [In] long pdEllipseProfilePtr);
        
        /// <summary>
        /// Address counterpart of GetEllipsePlot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEllipsePlotx([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, 
                        [In] long lPointXPtr, 
                        [In] long lPointYPtr);
        
        /// <summary>
        /// Address counterpart of GetEllipsePlotF.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEllipsePlotFx([In] int lLeftTopPointX, [In] int lLeftTopPointY, [In] int lRectWidth, [In] int lRectHeight, out int plEllipsePlotCnt, 
                        [In] long fPointXPtr, 
                        [In] long fPointYPtr);
        
        /// <summary>
        /// Reduces lProfileCnt entries at dProfilePtr to one double in pdTotalLength; dZScaleRatio
        /// is the only other input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileLengthx(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double dZScaleRatio, out double pdTotalLength);
        
        /// <summary>
        /// Adds StartPos and EndPos as doubles, so the range can begin or end between entries; the
        /// result again arrives through an out double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileLengthRangex(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double dZScaleRatio, [In] double StartPos, [In] double EndPos, out double pdTotalLength);
        
        /// <summary>
        /// Same buffer and range inputs as GetProfileLengthRangex but without dZScaleRatio,
        /// yielding pdProfileAverage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileAverageRangex(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, out double pdProfileAverage);
        
        /// <summary>
        /// Takes a single double Position within the buffer and returns one value, so Position need
        /// not be a whole index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileValuex(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double Position, out double pdProfileValue);
        
        /// <summary>
        /// Takes a range plus HigherLevel and LowerLevel and returns pdArea.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileSectionArea(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, [In] double HigherLevel, [In] double LowerLevel, out double pdArea);
        
        /// <summary>
        /// Has exactly the same parameter list as GetProfileSectionArea, so calling one in place of
        /// the other compiles and silently gives the other method's result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetProfileWearArea(
                        [In] long dProfilePtr, [In] int lProfileCnt, [In] double StartPos, [In] double EndPos, [In] double HigherLevel, [In] double LowerLevel, out double pdArea);
        
        /// <summary>
        /// Like GetLineProfileCnt but with double end points, while the grid size stays int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfileCnt_Ex(
                        [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, out int plLineProfileCnt);
        
        /// <summary>
        /// Double-coordinate counterpart of GetLineProfilePlotF; this interface has no _Ex form for
        /// the non-F plot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetLineProfilePlotF_Ex(
                        [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, out int plLineProfileCnt, 
                        [In, Out] System.Array fPointX, 
                        [In, Out] System.Array fPointY);
        
        /// <summary>
        /// Double-coordinate form of LineProfileLx, with its source and result passed as addresses.
        /// Its count is the one GetLineProfileCnt_Ex reports for the same geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineProfile2Lx(
                        [In] long lSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, [In] int lInvalidData, out int plLineProfileCnt, 
                        [In] long pdLineProfilePtr);
        
        /// <summary>
        /// Double-coordinate form of LineProfileSx, taking a short invalid value and otherwise
        /// identical to LineProfile2Lx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LineProfile2Sx(
                        [In] long sSrcPtr, 
                        [In] int lWidth, [In] int lHeight, [In] double dStartPointX, [In] double dStartPointY, [In] double dEndPointX, [In] double dEndPointY, [In] short sInvalidData, out int plLineProfileCnt, 
                        [In] long pdLineProfilePtr);
    }
}
