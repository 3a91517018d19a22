/*
 * Wraps a creatable COM class for geometric construction and measurement, descriptive statistics,
 * regression fits, and masked area and volume calculations. All of its members are extern calls
 * with no managed body, so the COM object does all the computation. Geometric results come back as
 * opaque objects typed only as object. Callers pass them into later calls and finally unpack them
 * into numbers through the Get...Element methods. Most statistics, regression and solid methods
 * come in two forms: one takes managed arrays, and an X form takes addresses as 64-bit integers
 * plus a count or image dimensions.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Because of ComImport with this Guid, `new CMeasurementClass()` asks COM to create the object
    /// registered under that CLSID instead of running a managed constructor. The component must
    /// therefore be registered where the program runs, or construction throws a COMException.
    /// ClassInterfaceType.None means no class interface is generated, and FCanCreate marks the
    /// class as creatable. The runtime forwards each extern member below to the COM object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("4CDAED26-5B8B-4972-B604-40DF0D7D3506"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class CMeasurementClass : IMeasurement, CMeasurement, IXyMeasure, IStatistics, IRegression, ISolidMeasure
    {
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateVector([In] double dElemX, [In] double dElemY, [In] double dElemZ, [MarshalAs(UnmanagedType.IUnknown)] out object pXVector);
        /// <summary>
        /// Takes the same three doubles as CreateVector above it but returns a different kind of
        /// object. Both results are typed only as object, so the compiler cannot stop a vector
        /// being passed where a point is expected. Track which factory produced each out value
        /// before passing it to the consuming methods below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreatePoint([In] double dElemX, [In] double dElemY, [In] double dElemZ, [MarshalAs(UnmanagedType.IUnknown)] out object pXPoint);
        /// <summary>
        /// Builds the line from six raw doubles: the first three belong to the first point and the
        /// last three to the second. TwoPointsToLine and PointVectorToLine build a line from point
        /// and vector objects instead, so use whichever matches what the caller already holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateLine([In] double dFstPointX, [In] double dFstPointY, [In] double dFstPointZ, [In] double dSndPointX, [In] double dSndPointY, [In] double dSndPointZ, [MarshalAs(UnmanagedType.IUnknown)] out object pXLine);
        /// <summary>
        /// Takes four coefficients in the order X, Y, Z, C. GetPlaneElement does not return these
        /// coefficients; it returns a point object and a normal-vector object. A plane created here
        /// is therefore read back in a different form from the one it was built from.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreatePlane([In] double dCoefX, [In] double dCoefY, [In] double dCoefZ, [In] double dCoefC, [MarshalAs(UnmanagedType.IUnknown)] out object pXPlane);
        /// <summary>
        /// Takes a centre point object, a normal vector object and a radius. GetCircleElement hands
        /// back the same three pieces. CreateCircle2D, by contrast, takes raw coordinates and has
        /// no normal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateCircle([In, MarshalAs(UnmanagedType.IUnknown)] object pCenterPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pNormalVector, [In] double dRadius, [MarshalAs(UnmanagedType.IUnknown)] out object pCircle);
        /// <summary>
        /// Returns nothing, so the out sphere is the whole result. Compare the intersection and
        /// perpendicular-line methods further down, which also return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FourPointsToSphere([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pTrdPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object p4thPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pSphere);
        /// <summary>
        /// The sphere object made here, or by FourPointsToSphere, is what SphereToCircle and
        /// SphereLineToCrossPoints take as their first argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateSphere([In] double dElemX, [In] double dElemY, [In] double dElemZ, [In] double dRadius, [MarshalAs(UnmanagedType.IUnknown)] out object pSphere);
        /// <summary>
        /// The inputs are a point object and a vector object, typically from CreatePoint and
        /// CreateVector. GetLineElement later returns a line as exactly this pair, so a line can be
        /// taken apart and rebuilt with these two methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PointVectorToLine([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pVector, [MarshalAs(UnmanagedType.IUnknown)] out object pLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PointLineToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPlane);
        /// <summary>
        /// Writes a point object's coordinates into three out doubles. This is how the caller reads
        /// any point produced by the factory, cross-point or foot-point methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPointElement([In, MarshalAs(UnmanagedType.IUnknown)] object pXPoint, out double pdElemX, out double pdElemY, out double pdElemZ);
        /// <summary>
        /// The first argument is named as the start and the second as the end. Swapping them passes
        /// each point in the other role.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoPointsToVector([In, MarshalAs(UnmanagedType.IUnknown)] object pStartPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pEndPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pXVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVectorElement([In, MarshalAs(UnmanagedType.IUnknown)] object pXVector, out double pdElemX, out double pdElemY, out double pdElemZ);
        /// <summary>
        /// Both outputs are objects rather than numbers. Getting coordinates out of a line takes a
        /// second step: pass pXPoint to GetPointElement and pXVector to GetVectorElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetLineElement([In, MarshalAs(UnmanagedType.IUnknown)] object pXLine, [MarshalAs(UnmanagedType.IUnknown)] out object pXPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pXVector);
        /// <summary>
        /// Like GetLineElement, this returns objects. Read the normal's components through
        /// GetVectorElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPlaneElement([In, MarshalAs(UnmanagedType.IUnknown)] object pXPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pXPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pXNormVector);
        /// <summary>
        /// Only the radius arrives as a number. The centre and normal need further calls to
        /// GetPointElement and GetVectorElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCircleElement([In, MarshalAs(UnmanagedType.IUnknown)] object pXCircle, [MarshalAs(UnmanagedType.IUnknown)] out object pXPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pXNormVector, out double pdRadius);
        /// <summary>
        /// Starts the 2D family, which takes two coordinates per point. Its objects feed the
        /// methods ending in 2D, such as TwoLinesToCrossPoint2D, CircleLineToCrossPoints2D and
        /// PerpendicularToLine2D.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateLine2D([In] double dFstPointX, [In] double dFstPointY, [In] double dSndPointX, [In] double dSndPointY, [MarshalAs(UnmanagedType.IUnknown)] out object pLine);
        /// <summary>
        /// The distance is delivered through an out double, and the method itself returns void, as
        /// every measurement here that yields a number does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoPointsDistance([In, MarshalAs(UnmanagedType.IUnknown)] object pStartPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pEndPoint, out double pdDistance);
        /// <summary>
        /// The object-based counterpart of CreateLine. It takes two point objects instead of six
        /// doubles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoPointsToLine([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pLine);
        /// <summary>
        /// Takes one point object and two vector objects. Three ways to define a plane follow: this
        /// one, three points, and a point with a normal vector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PointTwoVectorsToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pFstVector, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndVector, [MarshalAs(UnmanagedType.IUnknown)] out object pPlane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ThreePointsToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pTrdPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pPlane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PointNormalVectorToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pNormVector, [MarshalAs(UnmanagedType.IUnknown)] out object pPlane);
        /// <summary>
        /// Unlike the constructors above, this returns a bool as well as the out point. The same
        /// bool-plus-out-object shape is used by LinePlaneToCrossPoint, TwoPlanesToCrossLine,
        /// PerpendicularToLine, PerpendicularToPlane, both CrossPoints methods and their 2D
        /// versions. Callers can branch on the flag before passing the out object to another call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TwoLinesToCrossPoint([In, MarshalAs(UnmanagedType.IUnknown)] object pFstLine, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndLine, [MarshalAs(UnmanagedType.IUnknown)] out object pCrossPoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool LinePlaneToCrossPoint([In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [In, MarshalAs(UnmanagedType.IUnknown)] object pPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pCrossPoint);
        /// <summary>
        /// Two planes yield a line object here, not a point. Read it with GetLineElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TwoPlanesToCrossLine([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPlane, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pCrossLine);
        /// <summary>
        /// Returns a line object and a bool. The foot variant on the next method returns a point
        /// object and no bool, so choose by whether the caller needs the perpendicular line or just
        /// the point where it meets the given line.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PerpendicularToLine([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPerpendicularLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerpendicularFootToLine([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pFootPoint);
        /// <summary>
        /// Same split as for lines: this returns a bool and a line object, while
        /// PerpendicularFootToPlane returns only a point object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PerpendicularToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pPerpendicularLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerpendicularFootToPlane([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pFootPoint);
        /// <summary>
        /// The five angle methods share one shape. They take objects, write the angle to an out
        /// double and return void. They differ only in what they take: two vectors, three points,
        /// two lines, a line and a plane, or two planes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoVectorsToAngle([In, MarshalAs(UnmanagedType.IUnknown)] object pFstVector, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndVector, out double pdAngle);
        /// <summary>
        /// Takes three point objects instead of two direction-carrying objects. The second point
        /// sits between the other two in the parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ThreePointsToAngle([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pTrdPoint, out double pdAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoLinesToAngle([In, MarshalAs(UnmanagedType.IUnknown)] object pFstLine, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndLine, out double pdAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LinePlaneToAngle([In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [In, MarshalAs(UnmanagedType.IUnknown)] object pPlane, out double pdAngle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TwoPlanesToAngle([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPlane, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPlane, out double pdAngle);
        /// <summary>
        /// Combines a sphere object with a plane object into a circle object. Unpack the result
        /// with GetCircleElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SphereToCircle([In, MarshalAs(UnmanagedType.IUnknown)] object pSphere, [In, MarshalAs(UnmanagedType.IUnknown)] object pPlane, [MarshalAs(UnmanagedType.IUnknown)] out object pCircle);
        /// <summary>
        /// Two out points and a bool. The 2D version below has the same parameter layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CircleLineToCrossPoints([In, MarshalAs(UnmanagedType.IUnknown)] object pCircle, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint1, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint2);
        /// <summary>
        /// Mirrors CircleLineToCrossPoints but takes a sphere object, such as one from CreateSphere
        /// or FourPointsToSphere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SphereLineToCrossPoints([In, MarshalAs(UnmanagedType.IUnknown)] object pSphere, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint1, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint2);
        /// <summary>
        /// Takes three point objects and returns a circle object without a bool, unlike the
        /// crossing methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ThreePointsToCircle([In, MarshalAs(UnmanagedType.IUnknown)] object pFstPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pTrdPoint, [MarshalAs(UnmanagedType.IUnknown)] out object pCircle);
        /// <summary>
        /// The 2D factories take two doubles per coordinate. Their read-back partners,
        /// GetPointElement2D and GetVectorElement2D, return two doubles instead of three.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateVector2D([In] double dElemX, [In] double dElemY, [MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreatePoint2D([In] double dElemX, [In] double dElemY, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CreateCircle2D([In] double dElemX, [In] double dElemY, [In] double dRadius, [MarshalAs(UnmanagedType.IUnknown)] out object pCircle);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPointElement2D([In, MarshalAs(UnmanagedType.IUnknown)] object pXPoint, out double pdElemX, out double pdElemY);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVectorElement2D([In, MarshalAs(UnmanagedType.IUnknown)] object pXVector, out double pdElemX, out double pdElemY);
        /// <summary>
        /// Returns only a centre point object and a radius. 2D circles carry no normal vector,
        /// unlike GetCircleElement.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCircleElement2D([In, MarshalAs(UnmanagedType.IUnknown)] object pXCircle, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint, out double pdRadius);
        /// <summary>
        /// The 2D counterpart of TwoLinesToCrossPoint. It keeps the bool result and the single out
        /// point.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool TwoLinesToCrossPoint2D([In, MarshalAs(UnmanagedType.IUnknown)] object pFstLine, [In, MarshalAs(UnmanagedType.IUnknown)] object pSndLine, [MarshalAs(UnmanagedType.IUnknown)] out object pCrossPoint2D);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CircleLineToCrossPoints2D([In, MarshalAs(UnmanagedType.IUnknown)] object pCircle, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint1, [MarshalAs(UnmanagedType.IUnknown)] out object pPoint2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool PerpendicularToLine2D([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pPerpendicularLine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PerpendicularFootToLine2D([In, MarshalAs(UnmanagedType.IUnknown)] object pPoint, [In, MarshalAs(UnmanagedType.IUnknown)] object pLine, [MarshalAs(UnmanagedType.IUnknown)] out object pFootPoint2D);
        /// <summary>
        /// The array-based statistics take System.Array, so the compiler accepts any array for
        /// InputData and Mask. The suffix selects the element type, and GetModeL/S/B/D and
        /// GetRangeL/S/B/D reveal the mapping through their outputs: L is int, S is short, B is
        /// byte and D is double. Average, deviation, median, kurtosis and skewness return a double
        /// whatever the suffix.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageL([In] Array InputData, [In] Array Mask, out double pAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageS([In] Array InputData, [In] Array Mask, out double pAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageB([In] Array InputData, [In] Array Mask, out double pAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageD([In] Array InputData, [In] Array Mask, out double pAverage);
        /// <summary>
        /// The deviation result is a double for all four suffixes, even when the input elements are
        /// int, short or byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationL([In] Array InputData, [In] Array Mask, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationS([In] Array InputData, [In] Array Mask, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationB([In] Array InputData, [In] Array Mask, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationD([In] Array InputData, [In] Array Mask, out double pdDeviation);
        /// <summary>
        /// The median is also returned as a double for all four suffixes, so an integer input can
        /// produce a non-integer result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianL([In] Array InputData, [In] Array Mask, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianS([In] Array InputData, [In] Array Mask, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianB([In] Array InputData, [In] Array Mask, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianD([In] Array InputData, [In] Array Mask, out double pdMedian);
        /// <summary>
        /// The mode is returned in the input's own type rather than as a double. For example,
        /// GetModeB with a byte[] writes a byte, and GetModeS with a short[] writes a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeL([In] Array InputData, [In] Array Mask, out int pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeS([In] Array InputData, [In] Array Mask, out short pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeB([In] Array InputData, [In] Array Mask, out byte pMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeD([In] Array InputData, [In] Array Mask, out double pMode);
        /// <summary>
        /// Kurtosis and skewness, in the next two groups, follow the same pattern as the average:
        /// the same InputData and Mask arrays go in, and a double comes out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisL([In] Array InputData, [In] Array Mask, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisS([In] Array InputData, [In] Array Mask, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisB([In] Array InputData, [In] Array Mask, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisD([In] Array InputData, [In] Array Mask, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessL([In] Array InputData, [In] Array Mask, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessS([In] Array InputData, [In] Array Mask, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessB([In] Array InputData, [In] Array Mask, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessD([In] Array InputData, [In] Array Mask, out double pdSkewness);
        /// <summary>
        /// Like the mode, min and max come back in the input's element type, with min written first
        /// and max second. GetHeightRange2X at the end lists max before min, so do not copy
        /// argument order between them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeL([In] Array InputData, [In] Array Mask, out int pMin, out int pMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeS([In] Array InputData, [In] Array Mask, out short pMin, out short pMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeB([In] Array InputData, [In] Array Mask, out byte pMin, out byte pMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeD([In] Array InputData, [In] Array Mask, out double pMin, out double pMax);
        /// <summary>
        /// The X statistics take addresses as long values instead of arrays. The runtime passes a
        /// long as a plain number, so nothing is marshalled or pinned for the caller. Keep the
        /// memory fixed, for example with a fixed statement, a pinned GCHandle or unmanaged memory,
        /// until the call returns. An IntPtr converts with ToInt64, and a long holds a pointer in
        /// both 32- and 64-bit processes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdAverage);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAverageDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdAverage);
        /// <summary>
        /// lDataCnt is the only size passed with the two addresses. Both the data buffer and the
        /// mask buffer must be valid for the extent that count describes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStdDeviationDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdDeviation);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMedian);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetMedianDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMedian);
        /// <summary>
        /// The out type tracks the suffix here as well: int for LX, short for SX, byte for BX and
        /// double for DX.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out int plMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out short psMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out byte pbyMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetModeDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMode);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetKurtosisDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdKurtosis);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdSkewness);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSkewnessDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdSkewness);
        /// <summary>
        /// Min and max come back in the element type, in the same min-then-max order as GetRangeL
        /// to GetRangeD.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeLX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out int plMin, out int plMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeSX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out short psMin, out short psMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeBX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out byte pbyMin, out byte pbyMax);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetRangeDX([In] long InputDataPtr, [In] long byMaskDataPtr, [In] int lDataCnt, out double pdMin, out double pdMax);
        /// <summary>
        /// Two input arrays produce two coefficients. Across the array-based fits, the output
        /// counts are two, three, three and six.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SimpleLinearRegression([In] Array dRegressor, [In] Array dRegressand, out double pdCoeff0, out double pdCoeff1);
        /// <summary>
        /// Two regressor arrays and one regressand produce three coefficients. That is one constant
        /// plus one coefficient per regressor: 1 + 2 = 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MultipleLinearRegression([In] Array lRegressor1, [In] Array lRegressor2, [In] Array lRegressand, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);
        /// <summary>
        /// One regressor gives three coefficients. The count matches a one-variable polynomial of
        /// degree two: a constant, a linear term and a square term.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PolynomialRegression1([In] Array dRegressor, [In] Array dRegressand, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);
        /// <summary>
        /// Two regressors give six coefficients, C0 to C5. The count matches a full second-degree
        /// polynomial in two variables: 1, x, y, x², xy and y² make six terms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PolynomialRegression2([In] Array lRegressor1, [In] Array lRegressor2, [In] Array lRegressand, out double pdC0, out double pdC1, out double pdC2, out double pdC3, out double pdC4, out double pdC5);
        /// <summary>
        /// The X regressions pass each series as an address in a long plus a single lSize shared by
        /// every buffer. All buffers must therefore hold at least that many values and stay fixed
        /// in memory during the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SimpleLinearRegressionX([In] long dRegressorPtr, [In] long dRegressandPtr, [In] int lSize, out double pdCoeff0, out double pdCoeff1);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MultipleLinearRegressionX([In] long lRegressor1Ptr, [In] long lRegressor2Ptr, [In] long lRegressandPtr, [In] int lSize, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PolynomialRegression1X([In] long dRegressorPtr, [In] long dRegressandPtr, [In] int lSize, out double pdCoeff0, out double pdCoeff1, out double pdCoeff2);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PolynomialRegression2X([In] long lRegressor1Ptr, [In] long lRegressor2Ptr, [In] long lRegressandPtr, [In] int lSize, out double pdC0, out double pdC1, out double pdC2, out double pdC3, out double pdC4, out double pdC5);
        /// <summary>
        /// Takes only a mask and its dimensions, with no height data. The mask is laid out lWidth
        /// by lHeight, so with one entry per pixel, a 640 by 480 mask has 307,200 entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetArea([In] Array bySrcMask, [In] int lWidth, [In] int lHeight, out double pdArea);
        /// <summary>
        /// Of the solid measures, only surface area takes dZRatio. Volume and capacity take the
        /// same source, mask and high/low levels but no ratio.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSurfaceArea([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] Array bySrcMask, [In] int lHighLevel, [In] int lLowLevel, [In] double dZRatio, out double pdSurfaceArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVolume([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] Array bySrcMask, [In] int lHighLevel, [In] int lLowLevel, out double pdVolume);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCapacity([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] Array bySrcMask, [In] int lHighLevel, [In] int lLowLevel, out double pdCapacity);
        /// <summary>
        /// Takes a single lSectionLevel instead of the lHighLevel/lLowLevel pair that the three
        /// methods above use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCrossSectionArea([In] Array lSrc, [In] int lWidth, [In] int lHeight, [In] Array bySrcMask, [In] int lSectionLevel, out double pdArea);
        /// <summary>
        /// The X solid methods replace each Array with an address in a long. The same pinning duty
        /// applies as for the X statistics, sized by lWidth and lHeight rather than a count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetAreaX([In] long bySrcMaskPtr, [In] int lWidth, [In] int lHeight, out double pdArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSurfaceAreaX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long bySrcMaskPtr, [In] int lHighLevel, [In] int lLowLevel, [In] double dZRatio, out double pdSurfaceArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVolumeX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long bySrcMaskPtr, [In] int lHighLevel, [In] int lLowLevel, out double pdVolume);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCapacityX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long bySrcMaskPtr, [In] int lHighLevel, [In] int lLowLevel, out double pdCapacity);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCrossSectionAreaX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long bySrcMaskPtr, [In] int lSectionLevel, out double pdArea);
        /// <summary>
        /// The 2X methods replace the mask with a labeling buffer plus lLabelIndex, which selects
        /// the label to measure. None of them has an array-based counterpart.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetArea2X([In] long lSrcLabelingPtr, [In] int lWidth, [In] int lHeight, [In] int lLabelIndex, out double pdArea);
        /// <summary>
        /// Keeps the high/low levels and dZRatio of GetSurfaceAreaX but selects the region by label
        /// index instead of by mask.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSurfaceArea2X([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lSrcLabelingPtr, [In] int lLabelIndex, [In] int lHighLevel, [In] int lLowLevel, [In] double dZRatio, out double pdSurfaceArea);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetVolume2X([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lSrcLabelingPtr, [In] int lLabelIndex, [In] int lHighLevel, [In] int lLowLevel, out double pdVolume);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCapacity2X([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lSrcLabelingPtr, [In] int lLabelIndex, [In] int lHighLevel, [In] int lLowLevel, out double pdCapacity);
        /// <summary>
        /// Takes one section level, like GetCrossSectionAreaX, with the region chosen by label.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCrossSectionArea2X([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lSrcLabelingPtr, [In] int lLabelIndex, [In] int lSectionLevel, out double pdArea);
        /// <summary>
        /// Returns three values: max, then min, as ints, then the average as a double. The order is
        /// the reverse of the min-then-max order in GetRange.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHeightRange2X([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] long lSrcLabelingPtr, [In] int lLabelIndex, out int plHeightMax, out int plHeightMin, out double pdHeightAve);
    }
}
