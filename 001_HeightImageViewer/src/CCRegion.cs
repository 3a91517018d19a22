/*
 * Defines an editable, drawable region whose geometry is held mainly as two corner points in
 * _positionList, index 0 the left-top and index 1 the right-bottom, plus an angle and a ring
 * thickness (_pitch). The setters, Resize, Inflate, Zoom, InsidePitch, Move and Rotate overloads
 * all rewrite those corners, the pitch or the angle directly. Draw and the outline hit tests work
 * on the separate GraphicsPath _regionPath, and Draw also paints the handle list and a bounds
 * rectangle. HandleHitTestIndex records the handle it picks in _handleHitIndex for later reads.
 * GetConvertPoint and GetInvertPoint map points through an optional offset-and-rotate matrix
 * rebuilt whenever one of the adjust properties is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

//----------------------
// 인식영역 정의 
// - 그리는 방식인증, 수정 방식
namespace HeightImageViewer
{
    /// <summary>
    /// 인식영역 정의
    /// - 그리는 방식인증, 수정 방식
    /// </summary>
    [Serializable]
    public class CCRegion : IDisposable
    {
        //---------------------------
		// Protected Property
        protected int _regionId;
        /// <summary>
        /// Set to CREGION_TYPE_UNKNOWN by Initialize and only changed through the RegionType
        /// property.
        /// </summary>
        protected CCRegionType _regionType;
        [NonSerialized]
        private Pen _regionPen;
        /// <summary>
        /// Display zoom in percent; 100 means no scaling, and Draw divides by it when IsCosmetic is
        /// set, so a value of 0 there would divide by zero.
        /// </summary>
        protected int _regionZoom;
		/// <summary>
		/// Degrees; the Angle setter and Rotate(double) keep it in [0, 360), but SetProperties,
		/// SetPropertiesByCenter and RotateAbsolute store the value as given.
		/// </summary>
		protected double _angle;    // 각도
        protected bool _IsCosmetic;
        protected bool _IsTracking;
        [NonSerialized]
        protected Matrix _affinMatrix;
		/// <summary>
		/// Ring thickness between the outer radius and the inner radius: InnerRadious is the
		/// smaller half-extent minus this value.
		/// </summary>
		protected int _pitch;   // 두께
		/// <summary>
		/// Starts empty, so every member that indexes [0] or [1] throws until at least two points
		/// are put in through PositionList or SetProperties(List&lt;Point&gt;).
		/// </summary>
		protected List<Point> _positionList;
		protected Rectangle _regionRect;
        protected Rectangle _moveRect;
        /// <summary>
        /// Draw paints the bounds rectangle only when this is true.
        /// </summary>
        protected bool _boundsRectEnabled;      // false : 선택영역의 Rect 를 구하지 않는다
        /// <summary>
        /// Used as the box for the non-outline hit tests and as the reference for both Zoom
        /// overloads that scale from the bounds.
        /// </summary>
        protected Rectangle _boundsRect;
        /// <summary>
        /// Rectangle Draw paints for the bounds; its zero width or zero height picks between a
        /// rectangle, a line or a tiny dot.
        /// </summary>
        protected Rectangle _boundsDrawRect;
        [NonSerialized]
        private Pen _boundsPen;
        /// <summary>
        /// Stored and exposed only; no method here checks it before resizing.
        /// </summary>
        protected CCResizeFlag _resizeEnabled;
        protected bool _rotateEnabled;
        protected bool _isFill;                 // 영역을 채울 지 여부
        [NonSerialized]
        private Pen _regionFillPen;
        protected bool _handleEnabled;          // Handle 의 변경 가능 여부
        protected bool _handleDisplayed;        // Handle 을 표시할 지 여부
        [NonSerialized]
        private Pen _handlePen;
		/// <summary>
		/// Handles this region owns: Dispose disposes every entry and then drops the list.
		/// </summary>
		protected List<CCHandle> _handleList;
		/// <summary>
		/// -1 means no highlighted handle; Draw paints the highlighted one last and
		/// HandleHitTestIndex tests it first.
		/// </summary>
		protected int _handleHilightIndex;
		/// <summary>
		/// Set by HandleHitTestIndex, -1 when the last test hit nothing.
		/// </summary>
		protected int _handleHitIndex;
        /// <summary>
        /// Pen width used to widen the outline in the point hit test, so a larger value makes the
        /// outline easier to hit.
        /// </summary>
        protected int _handleApertSize;
        /// <summary>
        /// Set to -1 by Initialize and otherwise only read through HitSubIndex.
        /// </summary>
        protected int _HitSubIndex;
        /// <summary>
        /// Stays the empty rectangle from Initialize; it is only read through InvalidateRect.
        /// </summary>
        protected Rectangle _invalidateRect;

        /// <summary>
        /// As with the other NonSerialized fields, field initializers do not run when a
        /// binary-formatted instance is restored, so after deserialization this path, the pens and
        /// both matrices are null.
        /// </summary>
        [NonSerialized]
        private GraphicsPath _regionPath = new GraphicsPath();

        //---------------------------
	    protected bool _regionDisplayed = true;     // Region 을 그릴지 말지
        /// <summary>
        /// Draw and both RegionHitTest overloads return early when this is false, and
        /// HandleHitTestIndex returns -1.
        /// </summary>
        protected bool _isVisible = true;
        /// <summary>
        /// Rebuilt by CreateAdjustMatrix each time an adjust property is set; it is applied by
        /// GetConvertPoint only while _isAdjustRegion is true.
        /// </summary>
        [NonSerialized]
        private Matrix _adjustAffinMatrix = new Matrix();
        //---------------------------
        // Adjust 연산의 결과들 저장
        protected bool _isAdjustRegion;
        protected double _offsetX;
        protected double _offsetY;
        protected double _rotateCenterX;
        protected double _rotateCenterY;
        protected double _rotateAngle;
        /// <summary>
        /// Held and exposed only, apart from _positionList.
        /// </summary>
        protected List<Point> _positionListByControlAxis;
        /// <summary>
        /// Only stored and returned through NeedCalcAttributes.
        /// </summary>
        private bool _needCalcAttributes;

        /// <summary>
        /// Starts at -2 and is only read and written through AreaParentKind.
        /// </summary>
        protected int _AreaParentKind = -2;

        //! CenterPosition 을 처음에만 계산하기 위해서 필요하다
        private bool _immidiateCalcAttributes = true;

        //-------------------
        //! 
        //! 
        //! Generator proc. 
        //! 
        //! 
        public CCRegion()
		{
            // A region made with the parameterless constructor gets id -1.
            Initialize(-1);
		}

        /// <summary>
        /// Both constructors go through Initialize, so pens, lists and matrices exist before any
        /// property is used.
        /// </summary>
        public CCRegion(int nId)
		{
            Initialize(nId);
		}
        
		//---------------------------
		// 공용 Property
		//
        //! Region id property
        public virtual int RegionId
        {
            get { return _regionId; }
            set
            {
                _regionId = value;
            }
        }

        //! Region type property
        public virtual CCRegionType RegionType
        {
            get { return _regionType; }
            set
            {
                _regionType = value;
            }
        }
        
        //! Handle 사용 여부
        public virtual bool HandleEnabled
        {
            get { return _handleEnabled; }
            set
            {
                _handleEnabled = value;
            }

        }
      
        //! Handle 표시 여부
        public virtual bool HandleDisplayed
        {
            get { return _handleDisplayed; }
            set
            {
                _handleDisplayed = value;
            }
        }

        //! Handle 사용 & 표시 여부
        public virtual bool HandleDisplayedAndEnabled
        {
            // Only the displayed flag is returned, so after HandleEnabled is set separately this
            // getter may not reflect it.
            get { return _handleDisplayed; }
            set
            {
                _handleDisplayed = value;
                // One assignment turns both handle display and handle editing on or off together.
                _handleEnabled = value;
            }
        }
        
        //! Region 표시 여부
        public virtual bool RegionDisplayed
        {
            get { return _regionDisplayed; }
            set
            {
                _regionDisplayed = value;
            }
        }

        //! Bounding Rectangle
        public virtual Rectangle BoundsRect
        {
            get { return _boundsRect; }
        }

        //! Bounding Rectangle
        public virtual Rectangle RegionRect
        {
            get { return _regionRect; }
        }

        //! Bounds Rectangle
        public virtual bool BoundsRectEnabled
        {
            get { return _boundsRectEnabled; }
            set
            {
                _boundsRectEnabled = value;
            }
        }

        //! Invalidate rect
        public virtual Rectangle InvalidateRect
        {
            get { return _invalidateRect; }
        }

        //! Hilight Index
        public virtual int HandleHilightIndex
        {
            get { return _handleHilightIndex; }
            set
            {
                _handleHilightIndex = value;
            }
        }
        
        //! 
        //! 마지막으로 Hit 한 Handle의 Index
        public virtual int HandleHitIndex
        {
            get { return _handleHitIndex; }
        }

        //!
        //!
        //!
        //!
        //!
        public virtual int HitSubIndex
        {
            get { return _HitSubIndex; }
        }

        //! Move Rectangle
        public virtual Rectangle MoveRect
        {
            get { return _moveRect; }
            set { _moveRect = value; }
        }

        //! Position list property
        public virtual List<Point> PositionList
        {
            get { return _positionList; }
            set
            {
                _positionList = value;
            }
        }

        //! Left top position property
        public virtual Point LeftTopPosition
        {
            // Throws ArgumentOutOfRangeException while _positionList holds fewer than one point;
            // the same holds at index 1 for RightBottomPosition.
            get { return _positionList[0]; }
            set
            {
                _positionList[0] = (Point)value;
            }
        }

        //! Right bottom position property
        public virtual Point RightBottomPosition
        {
            get { return _positionList[1]; }
            set
            {
                _positionList[1] = (Point)value;
            }
        }
        
        // Region 혹은 Line 용 : (_positionList[1].X - _positionList[0].X)
        // Concentric Circle 용 : _positionList[1].X - (_positionList[0].X + _pitch)
        //! Width property
        public virtual int Width
        {
            // Negative when the right-bottom point lies left of the left-top point; nothing here
            // reorders the corners.
            get { return _positionList[1].X - _positionList[0].X; }
            set
            {
                // Keeps the left edge fixed and moves only the right edge, e.g. left X 10 and
                // value 30 put the right X at 40.
                _positionList[1] = new Point(_positionList[0].X + value, _positionList[1].Y);
            }
        }

        // Region 혹은 Line 용 : (_positionList[1].Y - _positionList[0].Y)
        // Concentric Circle 용 : _positionList[1].Y - (_positionList[0].Y + _pitch)
        //! Height property
        public virtual int Height
        {
            get { return _positionList[1].Y - _positionList[0].Y; }
            set
            {
                // Keeps the top edge fixed and moves only the bottom edge.
                _positionList[1] = new Point(_positionList[1].X, _positionList[0].Y + value);
            }
        }

        //! Center position property
        public virtual Point CenterPosition
        {
            get
            {
                // Integer division truncates, e.g. corners (0,0) and (5,4) give center (2,2).
                return new Point((_positionList[0].X + _positionList[1].X) / 2,
                    (_positionList[0].Y + _positionList[1].Y) / 2);
            }
            set
            {
                Point ptCenter;
                ptCenter = new Point(value.X, value.Y);
                int nWidth;
                int nHeight;

                nWidth = _positionList[1].X - _positionList[0].X;
                nHeight = _positionList[1].Y - _positionList[0].Y;
                // Width and height are kept, so with corners (0,0),(5,4) and a new center (10,10)
                // the corners become (8,8),(13,12).
                _positionList[0] = new Point(ptCenter.X - nWidth / 2, ptCenter.Y - nHeight / 2);
                _positionList[1] = new Point(_positionList[0].X + nWidth, _positionList[0].Y + nHeight);
            }
        }

        //! Radious property
        public virtual int Radious
        {
            get
            {
                int nWidth;
                int nHeight;
                nWidth = (_positionList[1].X - _positionList[0].X) / 2;
                nHeight = (_positionList[1].Y - _positionList[0].Y) / 2;

                // Smaller of the two half-extents, each truncated: corners (0,0),(10,6) give
                // min(5,3) = 3.
                return Math.Min(nWidth, nHeight);
            }
            set
            {
                Point ptCenter;
                ptCenter = new Point(
                    (_positionList[0].X + _positionList[1].X) / 2,
                    (_positionList[0].Y + _positionList[1].Y) / 2);

                // Rebuilds a square around the current center, e.g. corners (0,0),(10,6) with
                // value 4 become (1,-1),(9,7).
                _positionList[0] = new Point(ptCenter.X - value, ptCenter.Y - value);
                _positionList[1] = new Point(_positionList[0].X + value * 2, _positionList[0].Y + value * 2);
            }
        }

        //! Inner radious property
        public virtual int InnerRadious
        {
            get
            {
                int nWidth;
                int nHeight;
                nWidth = (_positionList[1].X - _positionList[0].X) / 2;
                nHeight = (_positionList[1].Y - _positionList[0].Y) / 2;

                // With corners (0,0),(20,20) and pitch 4 this gives 10 - 4 = 6.
                return Math.Min(nWidth, nHeight) - _pitch;
            }
            set
            {
                int nWidth;
                int nHeight;
                nWidth = (_positionList[1].X - _positionList[0].X) / 2;
                nHeight = (_positionList[1].Y - _positionList[0].Y) / 2;

                // The corners stay put and only the pitch changes, e.g. outer radius 10 and value
                // 6 set the pitch to 4.
                _pitch = Math.Min(nWidth, nHeight) - value;
            }
        }

        //! Outer radious property
        public virtual int OuterRadious
        {
            get
            {
                int nWidth;
                int nHeight;
                nWidth = (_positionList[1].X - _positionList[0].X) / 2;
                nHeight = (_positionList[1].Y - _positionList[0].Y) / 2;

                // Same figure as Radious; the setter also squares the region around its center, so
                // the pitch and therefore InnerRadious shift with it.
                return Math.Min(nWidth, nHeight);
            }
            set
            {
                Point ptCenter;
                ptCenter = new Point(
                    (_positionList[0].X + _positionList[1].X) / 2,
                    (_positionList[0].Y + _positionList[1].Y) / 2);
                
                _positionList[0] = new Point(ptCenter.X - value, ptCenter.Y - value);
                _positionList[1] = new Point(_positionList[0].X + value * 2, _positionList[0].Y + value * 2);
            }
        }

        //! 타원의 X 방향 RadiousX property
        public virtual int RadiousX
        {
            get
            {
                // Half the width, truncated toward zero.
                return (_positionList[1].X - _positionList[0].X) / 2;
            }
            set
            {
                Point ptCenter;
                ptCenter = new Point(
                    (_positionList[0].X + _positionList[1].X) / 2,
                    (_positionList[0].Y + _positionList[1].Y) / 2);

                // Only the X extents change; the Y values of both corners are kept.
                _positionList[0] = new Point(ptCenter.X - value, _positionList[0].Y);
                _positionList[1] = new Point(_positionList[0].X + value * 2, _positionList[1].Y);
            }
        }

        //! 타원의 Y 방향 RadiousY property
        public virtual int RadiousY
        {
            get
            {
                return (_positionList[1].Y - _positionList[0].Y) / 2;
            }
            set
            {
                Point ptCenter;
                ptCenter = new Point(
                    (_positionList[0].X + _positionList[1].X) / 2,
                    (_positionList[0].Y + _positionList[1].Y) / 2);

                // Only the Y extents change; the X values of both corners are kept.
                _positionList[0] = new Point(_positionList[0].X, ptCenter.Y - value);
                _positionList[1] = new Point(_positionList[1].X, _positionList[0].Y + value * 2);
            }
        }

        //! Inner pitch property
        public virtual int Pitch
        {
            get { return _pitch; }
            set { _pitch = value; }
        }


		//! Angle property
        public virtual double Angle
		{
            get { return _angle; }
			set
			{
				// Adding 360 before the modulo folds negatives, e.g. -30 becomes 330 and 400
				// becomes 40; values below -360 stay negative because C# modulo keeps the sign.
				_angle = (value + 360) % 360;
			}

		}

		//! Resize 여부 property
        public virtual CCResizeFlag ResizeEnabled
        {
            get { return _resizeEnabled; }
            set
            {
                _resizeEnabled = value;
            }
        }

		//! Rotate 여부 property
        public virtual bool RotateEnabled
        {
            get { return _rotateEnabled; }
            set
            {
                _rotateEnabled = value;
            }
        }
        
		//! Drawing Region 의 Cosmetic 유무 property
		// - Cosmetic 이 true 이면, Zoom 비율과 상관없이 항상 1 pixel 로 그린다
        public virtual bool IsCosmetic
        {
            get { return _IsCosmetic; }
            set
            {
                _IsCosmetic = value;
            }
        }

		//! Tracking 유무 property
        public virtual bool IsTracking
        {
            get { return _IsTracking; }
            set
            {
                _IsTracking = value;
            }
        }
		//! Region 을 FillRegion 인지 여부 property
        public virtual bool IsFill
        {
            get { return _isFill; }
            set
            {
                _isFill = value;
            }
        }
        
        //! Region 의 Zoom property
        public virtual int RegionZoom
        {
            get { return _regionZoom; }
            set
            {
                _regionZoom = value;
            }
        }

        //! Region Pen
        public virtual Pen RegionPen
        {
            get { return _regionPen; }
            set { _regionPen = value; }
        }

        //! Region fill Pen
        public virtual Pen RegionFillPen
        {
            get { return _regionFillPen; }
            set { _regionFillPen = value; }
        }
        
        //! Bounds Pen
        public virtual Pen BoundsPen
        {
            get { return _boundsPen; }
            set { _boundsPen = value; }
        }

        //! Handle pen
        public virtual Pen HandlePen
        {
            get { return _handlePen; }
            set { _handlePen = value; }
        }

        //! Handle aperture
        public virtual int HandleApertSize
        {
            get { return _handleApertSize; }
            set { _handleApertSize = value; }
        }

        //! PositionListByControlAxis
        public virtual List<Point> PositionListByControlAxis
        {
            get { return _positionListByControlAxis; }
            set { _positionListByControlAxis = value; }
        }

        //! Visibility property
        public virtual bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
            }
        }

        //! Affine 변환 결과
        public virtual bool IsAdjustRegion
        {
            get { return _isAdjustRegion; }
            set
            {
                _isAdjustRegion = value;
                // Each adjust setter rebuilds the matrix at once, so setting several of them in a
                // row rebuilds it once per setter.
                CreateAdjustMatrix();
            }
        }

        //! Affine 변환 결과
        public virtual double OffsetX
        {
            get { return _offsetX; }
            set
            {
                // Offsets are stored as doubles but cast to float when the matrix is built.
                _offsetX = value;
                CreateAdjustMatrix();
            }
        }
        //! Affine 변환 결과
        public virtual double OffsetY
        {
            get { return _offsetY; }
            set
            {
                _offsetY = value;
                CreateAdjustMatrix();
            }
        }

        //! Affine 변환 결과
        public virtual double RotateCenterX
        {
            get { return _rotateCenterX; }
            set
            {
                _rotateCenterX = value;
                CreateAdjustMatrix();
            }
        }

        //! Affine 변환 결과
        public virtual double RotateCenterY
        {
            get { return _rotateCenterY; }
            set
            {
                _rotateCenterY = value;
                CreateAdjustMatrix();
            }
        }


		//! Affine 변환 결과
        public virtual double RotateAngle
		{
            get { return _rotateAngle;  }
            set
            {
                _rotateAngle = value;
                CreateAdjustMatrix();
            }
        }

        //! 속성 재계산 필요 여부 property
        public virtual bool NeedCalcAttributes
        {
            // Nothing here consults this flag; it is only stored and returned.
            get { return _needCalcAttributes; }
            set
            {
                _needCalcAttributes = value;
            }
        }

		//! 즉시 CenterPosition을 계산시키는 flag property
        public virtual bool ImmidiateCalcAttributes
        {
            // Starts true; no shown member reads the field except this property.
            get { return _immidiateCalcAttributes; }
            set
            {
                _immidiateCalcAttributes = value;
            }
        }

        //! Region Parent Kind
        public int AreaParentKind
        {
            // Defaults to -2 when never set.
            get { return _AreaParentKind; }
            set
            {
                _AreaParentKind = value;
            }
        }

        //-----------------------------------------------------------------------
		// 비공개 Property
		//

        //! Region path
        protected GraphicsPath RegionPath
        {
            get { return _regionPath; }
        }

        //! Adjust affine matrix
        protected Matrix AdjustAffineMatrix
        {
            get { return _adjustAffinMatrix; }
        }

        //-----------------------------------------------------------------------
		// 초기화
        //
        //!
        //!
	    private void Initialize(int nId)
        {
            // Also runs the defaults the serializer skips: position list empty, zoom 100, handle
            // aperture 4, both hit indexes and the highlight index -1, and black region and fill
            // pens, a red bounds pen and a red 5-pixel handle pen.
            _regionId = nId;
            _regionType = CCRegionType.CREGION_TYPE_UNKNOWN;
            _regionPen = new Pen(Color.Black);
            _positionList = new List<Point>();
            _angle = 0;
            // 100 is the neutral zoom, so a cosmetic pen keeps its own width until the zoom
            // changes.
            _regionZoom = 100;
            _affinMatrix = new Matrix();
            _pitch = 0;
            _regionRect = new Rectangle();
            _IsCosmetic = false;
            _IsTracking = false;
            _moveRect = new Rectangle();
            _boundsRectEnabled = false;
            _boundsRect = new Rectangle();
            _boundsDrawRect = new Rectangle();
            _boundsPen = new Pen(Color.Red);
            _resizeEnabled = CCResizeFlag.None;
            _rotateEnabled = false;
            _isFill = false;
            _regionFillPen = new Pen(Color.Black);
            _handleEnabled = false;
            _handleDisplayed = false;
            _handlePen = new Pen(Color.Red, 5.0f);
            // Starts empty; nothing in this class adds handles, so hit tests return -1 and Draw
            // paints none until the list is filled.
            _handleList = new List<CCHandle>();
            // -1 keeps both the highlight-first test and the highlight draw step switched off.
            _handleHilightIndex = -1;
            _handleHitIndex = -1;
            _handleApertSize = 4;
            _HitSubIndex = -1;
            _invalidateRect = new Rectangle();
        }
        
        //-----------------------------------------------------------------------
		// IDisposable Intf
        //
        //!
        //!
        //!
        //!
        //!
        public void Dispose()
        {
            // SuppressFinalize is called after releasing resources; the disposing flag is passed
            // but the overload does not branch on it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        //!
        //!
        //!
        //!
        //!
        //!
        //!
        protected virtual void Dispose(bool disposing)
        {
            // Dispose region 
            if (_handleList != null && 0 < _handleList.Count)
            {
                // Each handle is disposed before the list is dropped, so handle objects must not
                // be used elsewhere after this region is disposed.
                foreach (var data in _handleList)
                {
                    data.Dispose();
                }
                _handleList.Clear();
                _handleList = null;
            }

			// Position 리스트 Dispose
			if (_positionList != null && 0 < _positionList.Count)
			{
                // An empty position list is left as it is rather than set to null.
                _positionList.Clear();
				_positionList = null;
			}

			// Pen 해제
			if (_regionPen != null)
			{
				// Whatever pen the region holds is disposed, including one handed in through
				// RegionPen or SetAttributes, so a pen shared with other regions or the caller is
				// no longer usable afterwards.
				_regionPen.Dispose();
				_regionPen = null;
			}

            // Pen 해제
            if (_boundsPen != null)
            {
                _boundsPen.Dispose();
                _boundsPen = null;
            }

            // Pen 해제
            if (_handlePen != null)
            {
                _handlePen.Dispose();
                _handlePen = null;
            }

            // Pen 해제
            if (_regionFillPen != null)
            {
                _regionFillPen.Dispose();
                _regionFillPen = null;
            }

            // Dispose
            if (_affinMatrix != null)
			{
				_affinMatrix.Dispose();
				_affinMatrix = null;
			}
     
            // Both matrices and the path are disposed and set to null, so GetConvertPoint with
            // IsAdjustRegion still true would fail after Dispose.
            if (_adjustAffinMatrix != null)
            {
                _adjustAffinMatrix.Dispose();
                _adjustAffinMatrix = null;
            }

			// RegionPath 해제
			if (_regionPath != null)
			{
				_regionPath.Dispose();
				_regionPath = null;
			}
		}

		//---------------------------
		// 반올림 함수 (음수 고려)
		//
		public static int Round(float value)
		{
			// Adds 0.51 away from zero and truncates, e.g. 2.48 gives 2, 2.49 gives 3 and -1.5
			// gives -2.
			return (int)((value < 0) ? value - 0.51 : value + 0.51);
		}

		//---------------------------
		// 반올림 함수 (음수 고려)
		//
		public static int Round(double value)
		{
			return (int)((value < 0) ? value - 0.51 : value + 0.51);
		}

		///////////////////////////////////////////////////////////////////////////////////
		// Protected Method
		//---------------------------
		// 그리기 속성 셋팅
        //
        // [in] regionPen       : Region 의 그리기 속성
        // [in] regionFillPen   : Region 의 Fill 그리기 속성
        // [in] boundsPen       : Bounds 의 그리기 속성
        // [in] handlePen       : Handle 의 그리기 속성
		//
        protected virtual void SetAttributes(Pen regionPen, Pen regionFillPen, Pen boundsPen, Pen handlePen)
		{
			// The pens previously held are replaced without being disposed, and the new ones
			// become owned by this region, since Dispose will dispose them.
			_regionPen = regionPen;
            _regionFillPen = regionFillPen;
            _boundsPen = boundsPen;
            _handlePen = handlePen;
		}

        //---------------------------
		// 그리기 속성 셋팅
        //
        // regionPen    : Region 의 그리기 속성
        // regionFillPen: Region 의 Fill 그리기 속성
        // boundsPen    : Bounds 의 그리기 속성
        // handlePen    : Handle 의 그리기 속성
		//
        public virtual void SetAttributesNoCalcAttributes(Pen regionPen, Pen regionFillPen, Pen boundsPen, Pen handlePen)
		{
			// Same assignments as SetAttributes, but public; no attribute calculation runs here
			// either.
			_regionPen = regionPen;
            _regionFillPen = regionFillPen;
            _boundsPen = boundsPen;
            _handlePen = handlePen;
		}

        //-----------------------------------------------------------------------
		// Affine Adjust 생성
		//
        protected bool CreateAdjustMatrix()
        {
            // procedure.
            if (_adjustAffinMatrix != null)
            {
                // Throws away the previous matrix and builds a new one from the current offset,
                // angle and center. Matrix operations prepend by default, so a point is rotated
                // about the center first and then offset: with offset (10,0), angle 90 and center
                // (0,0), the point (1,0) goes to (0,1) and then to (10,1).
                _adjustAffinMatrix.Dispose();
            }

            // create empty matrix
            _adjustAffinMatrix = new Matrix();

			// offset 이동
			_adjustAffinMatrix.Translate((float)_offsetX, (float)_offsetY);

            //  회전	
			_adjustAffinMatrix.RotateAt((float)_rotateAngle, new PointF((float)_rotateCenterX, (float)_rotateCenterY)); 

            // Always returns true.
            return true;
        }

        //-----------------------------------------------------------------------
        // Affine Transform 후 추가 기하 Attribute 계산
        //!
        //! Added at 2019.2.27
        //!
        public virtual void ForceToCalcAttributes()
        {
        }

        //-----------------------------------------------------------------------
        // Affine Transform 후 추가 기하 Attirbute 계산
        //
        protected virtual void CalcAttributes()
        {
        }
        
        //-----------------------------------------------------------------------
        // Point List 로 설정
        //
        public virtual void SetProperties(List<Point> ptList)
        {
            // The list is stored as given, not copied, so later edits through this region change
            // the caller's list and vice versa.
            _positionList = ptList;
        }
        
        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Point pt)
        {
            // Collapses both corners onto one point, giving zero width and height.
            _positionList[0] = pt;
            _positionList[1] = pt;
        }
        
        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Point pt1, Point pt2)
        {
            // Corners are stored in the given order with no swapping, so Width and Height may come
            // out negative.
            _positionList[0] = pt1;
            _positionList[1] = pt2;
        }
        
        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Point pt1, Point pt2, int nAngle)
        {
            // The angle is stored without folding into [0, 360).
            _positionList[0] = pt1;
            _positionList[1] = pt2;
            _angle = nAngle;
        }
        
        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Point pt, int nWidth, int nHeight)
        {
            // pt becomes the left-top corner and the right-bottom corner is pt plus the size.
            _positionList[0] = pt;
            _positionList[1] = new Point(pt.X + nWidth, pt.Y + nHeight);
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Point pt, int nWidth, int nHeight, int nAngle)
        {
            _positionList[0] = pt;
            _positionList[1] = new Point(pt.X + nWidth, pt.Y + nHeight);
            _angle = nAngle;
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Rectangle r)
        {
            // Same corner layout as the (Point, int, int) overload, taken from the rectangle's
            // location and size.
            _positionList[0] = r.Location;
            _positionList[1] = new Point(r.Location.X + r.Size.Width, r.Location.Y + r.Size.Height);    
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetProperties(Rectangle r, int nAngle)
        {
            _positionList[0] = r.Location;
            _positionList[1] = new Point(r.Location.X + r.Size.Width, r.Location.Y + r.Size.Height);
            _angle = nAngle;
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight)
        {
            // Odd sizes put the extra pixel on the right or bottom: center (10,10) and width 5
            // give X from 8 to 13.
            _positionList[0] = new Point(ptCenter.X - nWidth / 2, ptCenter.Y - nHeight / 2);
            _positionList[1] = new Point(_positionList[0].X + nWidth, _positionList[0].Y + nHeight);
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight, int nInnerPitch)
        {
            // The pitch is set straight from the argument with no check against the radius.
            _positionList[0] = new Point(ptCenter.X - nWidth / 2, ptCenter.Y - nHeight / 2);
            _positionList[1] = new Point(_positionList[0].X + nWidth, _positionList[0].Y + nHeight);
            _pitch = nInnerPitch;
        }


        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetPropertiesByCenter(Point ptCenter, int nWidth, int nHeight, double nAngle)
        {
            // The angle is stored as given, without folding into [0, 360).
            _positionList[0] = new Point(ptCenter.X - nWidth / 2, ptCenter.Y - nHeight / 2);
            _positionList[1] = new Point(_positionList[0].X + nWidth, _positionList[0].Y + nHeight);
            _angle = nAngle;
        }

        //-----------------------------------------------------------------------
        // 속성 설정
        //
        public virtual void SetPropertiesByRadious(Point ptCenter, int nRadious)
        {
            // Builds a square of side 2 * nRadious centered on ptCenter, e.g. center (10,10) and
            // radius 3 give (7,7),(13,13).
            _positionList[0] = new Point(ptCenter.X - nRadious, ptCenter.Y - nRadious);
            _positionList[1] = new Point(_positionList[0].X + nRadious * 2, _positionList[0].Y + nRadious * 2);
        }
        
        //-----------------------------------------------------------------------
		// 영역 리사이즈
		//
        public virtual void Resize(Point ptLeftTop, Point ptRightBottom)
        {
            // Both corners are replaced as given, with no ordering check.
            _positionList[0] = ptLeftTop;
            _positionList[1] = ptRightBottom;
        }

        //-----------------------------------------------------------------------
        // 영역 리사이즈
        //
        public virtual void Resize(int nWidth, int nHeight)
		{
            // The left-top corner stays fixed; the size is measured from it.
            _positionList[1] = new Point(_positionList[0].X + nWidth, _positionList[0].Y + nHeight);
		}
		
        //-----------------------------------------------------------------------
        //  Inflate4
        //
        //  Parameters
        // -------------
        //  nOrigin :   4방향 코드 Bit 0 : top, Bit 1 : right, Bit 2 : bottom, Bit 3 : left
        // 
        //                    (bit2)
        //              x - - - - - - - x
        //              |               |
        //              |               |
        //         (bit3|               |(bit1)
        //              |               |
        //              |               |
        //              x - - - - - - - x
        //                     (bit0)
        //
        public virtual void Inflate(int nOrigin, int dx, int dy)
        {

            // nOrigin is compared as a whole value, not as bits: 0 moves the right-bottom corner
            // by (dx,dy); any value outside 0 to 7 leaves the region unchanged.
            if (nOrigin == 0)//Bottom Right
            {
                _positionList[1] = new Point(_positionList[1].X +dx, _positionList[1].Y + dy);
            }
            else if (nOrigin == 1) //Top Right 
            {
                // Code 1 moves the left edge by dx and the bottom edge by dy.
                _positionList[0] = new Point(_positionList[0].X +dx, _positionList[0].Y);
                _positionList[1] = new Point(_positionList[1].X, _positionList[1].Y + dy);
            }
            else if (nOrigin == 2)//Top Left
            {
                _positionList[0] = new Point(_positionList[0].X + dx, _positionList[0].Y + dy);
            }
            else if (nOrigin == 3)//Bottom Left 
            {
                // Code 3 moves the top edge by dy and the right edge by dx.
                _positionList[0] = new Point(_positionList[0].X, _positionList[0].Y + dy);
                _positionList[1] = new Point(_positionList[1].X + dx, _positionList[1].Y);
            }

            else if (nOrigin == 4)//Down 
            {
                // Codes 4 to 7 move one edge each: 4 the bottom, 5 the left, 6 the top, 7 the
                // right.
                _positionList[1] = new Point(_positionList[1].X, _positionList[1].Y + dy);
            }
            else if (nOrigin == 5)//Left 
            {
                _positionList[0] = new Point(_positionList[0].X + dx, _positionList[0].Y);
            }
            else if (nOrigin == 6)//Top 
            {
                _positionList[0] = new Point(_positionList[0].X, _positionList[0].Y + dy);
            }
            else if (nOrigin == 7)//Right 
            {
                _positionList[1] = new Point(_positionList[1].X + dx, _positionList[1].Y);
            }
        }

        //-----------------------------------------------------------------------
        // 영역 표시화 
        //
        // Zoom
        //  nOrigin :   4방향 코드 Bit 0 : top, Bit 1 : right, Bit 2 : bottom, Bit 3 : left
        // 
        //                    (bit2)
        //              x - - - - - - - x
        //              |               |
        //              |               |
        //         (bit3|               |(bit1)
        //              |               |
        //              |               |
        //              x - - - - - - - x
        //                     (bit0)
        //
        public virtual void Zoom(int nOrigin, int dx, int dy, bool bSimular)
        {
            // Grows or shrinks the region symmetrically: the left-top corner moves by (-dx,-dy)
            // and the right-bottom by (+dx,+dy), so a drag of 5 changes the extent by 10.
            Point ptLT;
            Point ptCenter;
            ptLT = _boundsRect.Location;
            ptCenter = new Point(ptLT.X + _boundsRect.Width / 2, _boundsRect.Location.Y + _boundsRect.Height / 2);

            // For a bottom drag, bSimular copies dy into dx so both axes scale by the same amount;
            // otherwise the width is held.
            if (nOrigin == 4) // bottom
            {
                if (bSimular)
                {
                    dx = dy;
                }
                else
                {
                    dx = 0;
                }
            }
            else if (nOrigin == 5) // left
            {
                // A left drag is negated because moving the left edge left (negative dx) should
                // enlarge the region, e.g. dx = -4 becomes 4 and the width grows by 8.
                dx = -dx;
                if (bSimular)
                {
                    dy = dx;
                }
                else
                {
                    dy = 0;
                }
               
            }
            else if (nOrigin == 6)//top
            {
                dy = -dy;
                if (bSimular)
                {
                    dx = dy;
                }
                else
                {
                    dx = 0;
                }
            }
            else if (nOrigin == 7)//right
            {
                if (bSimular)
                {
                    dy = dx;
                }
                else
                {
                    dy = 0;
                }
            }
            else if (nOrigin == 8)
            {
                // Code 8 always scales both axes equally from the negated dy, so dragging up by 3
                // grows each side by 3.
                dy = -dy;
                dx = dy;
            }

            {
                Point pt;
                // Codes 0 to 3 and other values skip the adjustments above and use dx and dy as
                // passed.
                pt = new Point(_positionList[0].X, _positionList[0].Y);
                pt.X = (pt.X -dx);
                pt.Y = (pt.Y -dy);
                _positionList[0] = pt;
            }
            {
                Point pt;
                // The right-bottom corner moves the opposite way to the left-top, which keeps the
                // center fixed.
                pt = new Point(_positionList[1].X, _positionList[1].Y);
                pt.X = (pt.X +dx);
                pt.Y = (pt.Y +dy);
                _positionList[1] = pt;
            }
        }

        //-----------------------------------------------------------------------
        // 영역 표시화 
        //
        public virtual void Zoom(int nRatioX, int nRatioY)
        {
            // Scales the extent about the bounds center by nRatioX and nRatioY percent, applied to
            // the current corners as a symmetric offset.
            Point ptCenter;
            int tmpX;
            int tmpY;
            ptCenter = new Point(_boundsRect.Location.X + _boundsRect.Width / 2, _boundsRect.Location.Y + _boundsRect.Height / 2);
            
            // The product is integer arithmetic before the float cast; e.g. bounds X 0, width 100,
            // center 50 and ratio 120 give 50 + (-50 * 120 / 100) = -10, so tmpX = 10 and the
            // width grows by 20.
            tmpX = _boundsRect.X - Round((float)(ptCenter.X + (_boundsRect.X - ptCenter.X) * nRatioX / 100));
            tmpY = _boundsRect.Y - Round((float)(ptCenter.Y + (_boundsRect.Y - ptCenter.Y) * nRatioY / 100));

            {
                // The left-top moves out by tmp and the right-bottom moves out by the same amount,
                // so a ratio of 100 leaves the corners unchanged.
                Point pt = new Point(_positionList[0].X, _positionList[0].Y);
                pt.X = (pt.X - tmpX);
                pt.Y = (pt.Y - tmpY);
                _positionList[0] = pt;
            }
            {
                Point pt = new Point(_positionList[1].X, _positionList[1].Y);
                pt.X = (pt.X + tmpX);
                pt.Y = (pt.Y + tmpY);
                _positionList[1] = pt;
            }
        }
        
        //-----------------------------------------------------------------------
        // 영역 표시화
        //
        public virtual void Zoom(int x, int y, bool bXAsis)
        {
            // Sets one axis so its edge passes through the point (x,y): the distance from the
            // center becomes the new half-extent.
            Point ptCenter;
            ptCenter = CenterPosition;
            // E.g. center (10,10) and point (13,14) give radius 5, so the chosen axis becomes 10
            // wide.
            int nRadious = Round(System.Math.Sqrt((double)(x - ptCenter.X) * (x - ptCenter.X) + (double)(y - ptCenter.Y) * (y - ptCenter.Y)));
			
            // The other axis keeps its current size, and the whole region is re-centered on the
            // old center.
            if (bXAsis)
                SetPropertiesByCenter(ptCenter, nRadious * 2, Height);
            else
                SetPropertiesByCenter(ptCenter, Width, nRadious * 2);
        }

        //-----------------------------------------------------------------------
		// 선 두께 조정
        //
        //  Parameters
        // -------------
        //  nOrigin :   4방향 코드 Bit 0 : top, Bit 1 : right, Bit 2 : bottom, Bit 3 : left
        // 
        //                    (bit2)
        //              x - - - - - - - x
        //              |               |
        //              |               |
        //         (bit3|               |(bit1)
        //              |               |
        //              |               |
        //              x - - - - - - - x
        //                     (bit0)
        //
        //  dx-|--|-    dy
        //
		//
        public virtual void InsidePitch(int nOrigin, int dx, int dy)
        {
            // Separate ifs are used, but at most one of 4 to 7 can match; any other code leaves
            // the pitch unchanged. Dragging the bottom down (positive dy) thins the ring, while
            // dragging the top down thickens it.
            if (nOrigin == 4)//Bottom Right
            {
                _pitch -= dy;
            }
            if (nOrigin == 5) //Top Right 
            {
                 _pitch += dx;
            }
            if (nOrigin == 6)//Top Left
            {
                _pitch += dy;
            }
            if (nOrigin == 7)
            {
                _pitch -= dx;
            }
        }

        //-----------------------------------------------------------------------
        // Pitch 조정
        //
        public virtual void InsidePitch(int x, int y)
        {
            // Sets the pitch so the inner circle passes through (x,y).
            Point ptCenter;
            ptCenter = CenterPosition;
            int nRadious = Round(System.Math.Sqrt((double)(x - ptCenter.X) * (x - ptCenter.X) + (double)(y - ptCenter.Y) * (y - ptCenter.Y)));
			// E.g. outer radius 10 and a point 6 away from the center give pitch 4; a point
			// outside the outer radius makes the pitch negative.
			_pitch = OuterRadious - nRadious;
        }

		//-----------------------------------------------------------------------
		// 이동
		//
		public virtual void Move(int nX, int nY)
		{
			// Position 갱신
			for (int i = 0; i < _positionList.Count; i++)
			{
				// Point is a value type, so each entry is copied, offset and written back;
				// offsetting the copy alone would leave the list unchanged.
				Point pt;
				pt = new Point(_positionList[i].X, _positionList[i].Y);
				pt.Offset(nX, nY);
				_positionList[i] = pt;
			}
		}
	    
        //-----------------------------------------------------------------------
        // 이동
        //
        public virtual void Move(Point pt)
        {
            // Moves the whole region so the left-top corner lands on pt, keeping all points'
            // relative positions.
            Move(pt.X - _positionList[0].X, pt.Y - _positionList[0].Y);
        }

        //-----------------------------------------------------------------------
        // Region 의 이동
        //
        public virtual void MoveRegionRect(Point pt)
        {
            // Moves the points by the difference between pt and _regionRect's location;
            // _regionRect itself is not updated here.
            Move(pt.X - _regionRect.X, pt.Y - _regionRect.Y);
        }

        //-----------------------------------------------------------------------
        // 회전
        //
        public virtual bool RotateAbsolute(double degAngle)
        {
			// When rotation is disabled the angle is left alone but true is still returned, so the
			// result does not show whether anything changed.
			if (_rotateEnabled == true)
			{
				_angle = degAngle;
			}

			// The angle set above is stored without folding into [0, 360).
			return true;
        }

		//-----------------------------------------------------------------------
		// 회전
		//
		public virtual void Rotate(double deg)
		{
			// 회전 가능일 경우에만, 회전
			if (_rotateEnabled == true)
			{
				// Relative rotation folded into [0, 360), e.g. 350 plus 20 gives 10.
				_angle = (_angle + deg + 360) % 360;
			}
		}

		//-----------------------------------------------------------------------
		// 이전 회전각에 상대적인 회전
		//
		public virtual void Rotate(int dx, int dy, bool bAbsolute)
		{
			double angle;
			// A zero on either axis means no usable slope: absolute mode keeps the current angle,
			// relative mode rotates by 0.
			if (dx == 0 || dy == 0)
				angle = (bAbsolute)? _angle : 0;
			else
				angle = (float)(Math.Atan((float)dy / (float)dx) * 180 / Math.PI);
			
			// Atan returns angles only in (-90, 90), so dx = 10, dy = 10 and dx = -10, dy = -10
			// both give 45, while dx = -10, dy = 10 gives -45.
			if (bAbsolute)
				RotateAbsolute(angle);
			else
				Rotate(angle);
		}

		//-----------------------------------------------------------------------
		// 이전 회전각에 상대적인 회전
        //
		public virtual void Rotate(int dy, float scale)
		{
			int degree;
			// dy * scale is a float, so Round(float) is used; dy = 7 with scale 0.5 gives 3.5 +
			// 0.51, truncated to 4 degrees.
			degree = Round(dy * scale);

			Rotate(degree);
		}
		
		//-----------------------------------------------------------------------
		// Arc 회전
		//
        public virtual void RotateArcAngle(int dx, int dy, bool bStartAngle)
        {
        }

        //-----------------------------------------------------------------------
        // Arc 회전
        //
        public virtual void RotateArcAngle(int dy, float scale, bool bStartAngle)
        {
        }

        //-----------------------------------------------------------------------
        // 위치 편집
        //
        public virtual void EditPoint(int nIndex, Point pt)
        {
		      // Indexes outside the list are ignored silently.
		      if (0 <= nIndex && _positionList.Count > nIndex)
			  {
				  _positionList[nIndex] = (Point)pt;
			  }
        }

        //-----------------------------------------------------------------------
        // 사본을 생성
        //
        public virtual CCRegion Dup()
        {
            throw (new NotImplementedException());
        }

		//-----------------------------------------------------------------------
        // 그리기
        //
		public virtual void Draw(Graphics oGraphics)
		{
            // 표시하지 않는다.
            if (_isVisible == false)
                return;
            
            // This flag only gates the outline or fill; the bounds rectangle and the handles below
            // are drawn even when it is false. A bounds rectangle with zero width becomes a
            // vertical line, zero height a horizontal line, and both zero a tiny rectangle so that
            // something still shows.
            if (_regionDisplayed == true)
			    {
                    if (_isFill == false)
                    {
                        // In the non-cosmetic branch the path is painted with the region pen's
                        // brush rather than stroked.
                        if (_IsCosmetic == false)
                        {
                            // 영역 그리기
                            oGraphics.FillPath(_regionPen.Brush, _regionPath);
                        }
                        else
                        {
                            Pen oRegionPen;
                            // A clone is changed so the region pen itself keeps its width across
                            // zoom changes.
                            oRegionPen = (Pen)_regionPen.Clone();
                            // Zoom 100 이 아닌 경우만
                            // 100% Zoom 비율에 준하여 그림
                            if (100 != _regionZoom)
                            {
                                // Scales the width inversely to zoom, e.g. a 2-pixel pen at zoom
                                // 200 becomes 1, so it keeps its screen width when the Graphics is
                                // zoomed by the same ratio.
                                oRegionPen.Width = (_regionPen.Width * 100) / _regionZoom;
                            }

                            // Path 에 대한 선을 그림
                            oGraphics.DrawPath(oRegionPen, _regionPath);
                            // The clone is disposed right after drawing because it exists only for
                            // this call.
                            oRegionPen.Dispose();
                        }
                    }
                    else
                    {
                        // 영역을 채운다.
                        oGraphics.FillPath(_regionFillPen.Brush, _regionPath);
                    }
			    }

                // Bounding Rect 를 그림
                if (_boundsRectEnabled == true)
                {
                    // 폭이 0이 아닌 경우
                    if (_boundsDrawRect.Width != 0 && _boundsDrawRect.Height != 0)
                    {
                        // Bounds 를 그림
                        oGraphics.DrawRectangle(_boundsPen, _boundsDrawRect);
                    }
                    else if(_boundsDrawRect.Width != 0)
                    {
                        // 폭이 0 인 경우
                        oGraphics.DrawLine(_boundsPen, 
                            _boundsDrawRect.X, _boundsDrawRect.Y, 
                            _boundsDrawRect.X + _boundsDrawRect.Width + 1, _boundsDrawRect.Y);
                    }
                    else if(_boundsDrawRect.Height != 0)
                    {
                        // 높이가 0 인 경구
                        oGraphics.DrawLine(_boundsPen, 
                            _boundsDrawRect.X, _boundsDrawRect.Y,
                            _boundsDrawRect.X, _boundsDrawRect.Y + _boundsDrawRect.Height + 1);
                    }
                    else
                    {
                        // w, h DrawRectangle bypass 할 정도로 미세하게
                        oGraphics.DrawRectangle(_boundsPen, 
                            _boundsDrawRect.X, _boundsDrawRect.Y,
                            0.1f, 0.1f);
                    }
                }

                // Handle 표시
                if (_handleDisplayed == true)
                {
                    // The highlighted handle is skipped in this pass and drawn afterward, so it
                    // always ends up on top of the others.
                    for (int i = 0; i < _handleList.Count; i++)
                    {
                        if (i != _handleHilightIndex)   // hilightIndex 가 아닐 경우에만 그림
                        {
                            _handleList[i].Draw(oGraphics);
                        }
                    }

                    // Only the lower bound is checked here, so the highlight index must also stay
                    // below the handle count when handles are displayed.
                    if (0 <= _handleHilightIndex)
                    {
                        _handleList[_handleHilightIndex].Draw(oGraphics);
                    }
                }
		}

		//-----------------------------------------------------------------------
		// Hit Test for Blob
		//
        //
        // [in] oGraphics   : Graphics Handle
        // [in] pt          : 확인할 위치
        // [in] bOutline    : Outline 의 Hit 을 판단할지 않할지
        //
        // return
        //  hit 했을 경우 true
		//
        public virtual bool RegionHitTest(Graphics oGraphics, Point pt, bool bOutline)
        {
            // 표시하지 않는다.
            if (_isVisible == false)
                return false;
            
            // Without outline mode the hit is judged by the bounds rectangle alone, not by the
            // path shape.
            if (bOutline == false)
            {
                // 사각형 영역 위에 위치했는지 여부 검사
                return _boundsRect.Contains(pt);
            }
            else
            {
                // Widening the test pen to the aperture size gives a band of that width around the
                // outline, e.g. aperture 4 accepts points about 2 pixels to either side.
                using (var Pen = new Pen(Color.Black, _handleApertSize)) // Outline 검출을 용이하게 하기 위해 Pen size를 키운다.
                {
                    try
                    {
                        // GDI+ can raise ExternalException here; it is treated as a miss.
                        return _regionPath.IsOutlineVisible(pt, Pen);
                    }
                    catch (ExternalException) // 에러가 발생하는 경우가 가혹 있다.
                    {
                        return false;
                    }
                }
            }
        }

        //-----------------------------------------------------------------------
		// Hit Test for Blob
		//
        //!
        //!
        //!
        //!
        //!
        //!
        public virtual bool RegionHitTest(Graphics oGraphics, Rectangle r, bool bIntercect)
        {
            // 표시하지 않는다.
            if (_isVisible == false)
                return false;
            
            // In intersect mode a pen as wide as r is tested at r's center, so the band around the
            // outline is about r.Width wide; r.Height only moves the test point.
            if (bIntercect == true)
            {
                // r.Width becomes the pen width, so a zero-width rectangle tests with a zero-width
                // pen.
                using (Pen Pen = new Pen(Color.Black, r.Width))
                {
                  try
                  {
                    // Integer division picks the center, e.g. r at (10,10) sized 5x5 tests
                    // (12,12).
                    return _regionPath.IsOutlineVisible(new Point(r.X + r.Width / 2, r.Y + r.Height/2), Pen);
                  }
                  catch (ExternalException)  // 에러가 발생하는 경우가 가혹 있다.
                  {
                    return false;
                  }

                }
            }
            else
            {
                // Start point 가 포함되는지 테스트
                return r.Contains(_boundsRect);
            }
        }

		//-----------------------------------------------------------------------
		// 핸들 이동
		//
        //!
        //!
        //!
        //!
        //!
		public virtual void MoveHandle(int nX, int nY, int nId)
		{
			// Every handle with a matching id is moved, not just the first.
			for (int i = 0; i < _handleList.Count; i++)
			{
				if (nId == _handleList[i].HandleId)
				{
					_handleList[i].Move(nX, nY);
				}
			}
		}

        //!
        //!
        //!
        //!
        //!
        //!
        //!
        //!
        public static double getDistance(Point pt1, Point pt2)
        {
            // Plain Euclidean distance computed in double, e.g. (0,0) and (3,4) give 5.
            double dx = pt1.X - pt2.X;
            double dy = pt1.Y - pt2.Y;
            double value = Math.Sqrt(dx * dx + dy * dy);
            return value;
        }

        //-----------------------------------------------------------------------
		// 핸들의 hit test 후 index 리턴
		//
        //! \param[in] oGraphics   : Graphics Handle
        //! \param[in] pt          : 확인할 위치
        //!
        //! \return
        //!   success : hit 한 핸들의 Index 값, 
        //!   failure : -1
        //!
		public virtual int HandleHitTestIndex(Graphics oGraphics, Point pt)
		{
            // Cleared first so a miss, or an invisible region, always leaves HandleHitIndex at -1.
            _handleHitIndex = -1;   // 이전 handle hit status clear

            // 표시하지 않는다.
            if (_isVisible == false)
                return -1;

			// hilightIndex 가 유효하고 그 핸들이 hit 상태라면 -> 그것을 리턴
			if (0 <= _handleHilightIndex && _handleHilightIndex < _handleList.Count && 
				_handleList[_handleHilightIndex].HitTest(oGraphics, pt) == true)
			{
                // The highlighted handle wins whenever it is hit, even if another handle is nearer
                // to the point.
                _handleHitIndex = _handleHilightIndex;
				return _handleHilightIndex;
			}

			// hilightIndex가 유효하지 않거나, hilightIndex 가 아닌 다른 handle 이 hit 하는지 확인
			
			List <int> hitIndexList = new List<int>() ;
            // The list is new, so this Clear has no effect.
            hitIndexList.Clear();
	        for (int i = 0; i < _handleList.Count; i++)
	        {
		        // The highlighted handle is excluded here because it was already tested above.
		        if (i != _handleHilightIndex && _handleList[i].HitTest(oGraphics, pt) == true)
		        {
                    hitIndexList.Add(i);
		        }
	        }

            if (0 < hitIndexList.Count)
            {
                // Of all the hit handles, the one whose Position is nearest pt is chosen; the
                // comparison is strict, so on a tie the earliest index stays.
                _handleHitIndex = hitIndexList[0];
                for (int i = 0; i < hitIndexList.Count; i++)
                {
                    // E.g. hits at indexes 2 and 5, 4 and 1 pixels away, end with index 5 chosen.
                    if (getDistance(_handleList[hitIndexList[i]].Position, pt) < getDistance(_handleList[_handleHitIndex].Position, pt))
                    {
                        _handleHitIndex = hitIndexList[i];
                    }
                }
                return _handleHitIndex;
            }

                // Reached only when no handle was hit, with _handleHitIndex already reset to -1.
                return -1;
		}

		//-----------------------------------------------------------------------
		// 핸들의 hit test 후 핸들 ID 리턴
		//
        //! \param[in] oGraphics   : Graphics Handle
        //! \param[in] pt          : 확인할 위치
        //!
        //! \return
        //!   success : hit 한 핸들의 ID 값, 
        //!   failure : -1
        //!
		public virtual int HandleHitTest(Graphics oGraphics, Point pt)
		{
			// 핸들이 hit 되었는지 확인하기 위해서 HitTest
			int hitIndex = HandleHitTestIndex(oGraphics, pt);

			// Any negative index from the index test means no handle was hit, and -1 is passed on.
			if (hitIndex < 0)
			{
				// 어느 handle 도 찾지 못하였으면 exit!
				return -1;
			}

			// hit 된 handle 의 id 리턴
			return _handleList[hitIndex].HandleId;
		}

		//-----------------------------------------------------------------------
		// 핸들 조회
		//
        //! \param[in]     nIndex : 조회할 Index
        //! \return hit 한 핸들 주소
        //!
		public virtual CCHandle GetHandleIndex(int nIndex)
		{
			// Index 유효성 확인
			if (nIndex < 0 || _handleList.Count <= nIndex)
			{
				// Out-of-range indexes give null rather than throwing, so callers must check the
				// result.
				return null;
			}

			// handle pointer 리턴
			return _handleList[nIndex];
		}

		//-----------------------------------------------------------------------
		// 핸들 조회
		//
        //!   \param[in] nId : 핸들 Id
        //!   \reutrn 조회한 핸들 Pointer
        //!
		public virtual CCHandle GetHandle(int nId)
		{
			// Returns the first handle with a matching id; later duplicates are never returned.
			for (int i = 0; i < _handleList.Count; i++)
			{
				if (nId == _handleList[i].HandleId)
				{
					return _handleList[i];
				}
			}

			// handle 을 찾지 못하였음
			return null;
		}

		//-----------------------------------------------------------------------
		// 고유 좌표변환
		//
        //!   \param[in] pPt : 변환할 점
        //!   
        //!   \reutrn 변환된 점
        //!
        public Point GetConvertPoint(Point pPt)
        {
            // The point is wrapped in a one-element array because TransformPoints works on arrays
            // and writes results back into them.
            Point[] tpArrPoint = new Point[1];
            tpArrPoint[0] = new Point(pPt.X, pPt.Y);

            if (_isAdjustRegion == true)
            {
                // TransformPoints on integer Points rounds the transformed coordinates to whole
                // pixels.
                _adjustAffinMatrix.TransformPoints(tpArrPoint);
            }

            return tpArrPoint[0];
        }
		
		//-----------------------------------------------------------------------
		// 고유 역좌표변환
		//
        //!   \param[in] pPt : 변환할 점
        //!   
        //!   \reutrn 변환된 점
        //!
        public Point GetInvertPoint(Point pPt)
        {
            // Undoes GetConvertPoint; an already-converted point comes back to within pixel
            // rounding of where it started.
            Point[] pArrPoint = new Point[1];
            pArrPoint[0] = new Point(pPt.X, pPt.Y);

            if (_isAdjustRegion == true)
            {
                // A fresh matrix is built from the same offset, angle and center instead of
                // reusing _adjustAffinMatrix, so the shared matrix is never inverted in place.
                using (Matrix invertMatrix = new Matrix())
                {
                    // 행렬의 평행이동 구축
                    invertMatrix.Translate((float)_offsetX, (float)_offsetY);

                    // 행렬의 회전 이동 구축
                    invertMatrix.RotateAt((float)_rotateAngle, new PointF((float)_rotateCenterX, (float)_rotateCenterY));
                    
                    // 행렬을 Invert 시킨다. 지금 단계에서 invertMatrix 는 _adjustAffinMatrix 의 Invert 와 동일
                    invertMatrix.Invert();

                    // _adjustAffinMatrix Invert 를 이용한 좌표 변환
                    invertMatrix.TransformPoints(pArrPoint);
                }
            }

            return pArrPoint[0];
        }
    }
}
