/*
 * Hosts a single PictureBox inside a scrollable UserControl and keeps an ordered list of CCRegion
 * shapes that are painted onto it, hit-tested against mouse points or drag rectangles, and edited
 * as a selection. The list order is the z-order: painting goes from index 0 upward, so later
 * shapes cover earlier ones, and every hit test walks from the end so the topmost shape is found
 * first. A shape counts as selected when its HandleEnabled flag is set, and the bulk edit methods
 * touch only those shapes, union their InvalidateRect before and usually after the change, and
 * repaint just that area of the picture box. Hit tests store what they found in shared index
 * fields that the HitRegion* and HitHandle* properties read back, so those properties describe
 * only the most recent test. Picture box mouse, paint and drag events are raised again as
 * PictureBox* events after the panel's own handling.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace HeightImageViewer
{
    /// <summary>
    /// Derived panels extend it through the many virtual members; the drawing surface is the inner
    /// PictureBox, not the UserControl itself, so coordinates passed to the hit tests are picture
    /// box client coordinates.
    /// </summary>
    public class CCGraphicsPanel : UserControl
    {
        /// <summary>
        /// The constructor order matters: the picture box must exist before any property or method
        /// touches it, and the region list must exist before painting or hit testing runs.
        /// </summary>
        public CCGraphicsPanel()
        {
            // Lets the panel's BackColor carry an alpha value; without this style WinForms rejects
            // a transparent background color on the control.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Creates _pictureBox and wires all its events to the handlers below; Initialize then
            // builds the region list and resets the hit indices to -1.
            InitializeComponent();

            // 멤버 변수 초기화
            Initialize();
        }

        #region PictureBox 이벤트 핸들러 정의

        /// <summary>
        /// Each delegate and event pair mirrors one PictureBox event; the matching _pictureBox_*
        /// handler raises it with the picture box as sender, so subscribers see the same arguments
        /// the picture box produced.
        /// </summary>
        public delegate void OnPictureBoxMouseEnter(object sender, EventArgs e);
        public event OnPictureBoxMouseEnter PictureBoxMouseEnter;

        public delegate void OnPictureBoxMouseHover(object sender, EventArgs e);
        public event OnPictureBoxMouseHover PictureBoxMouseHover;

        public delegate void OnPictureBoxMouseLeave(object sender, EventArgs e);
        public event OnPictureBoxMouseLeave PictureBoxMouseLeave;

        /// <summary>
        /// Mouse arguments come straight from the picture box, so e.Location is already in the
        /// coordinate space that RegionHitTest, HandleHitTest and the selection methods expect.
        /// </summary>
        public delegate void OnPictureBoxMouseDown(object sender, MouseEventArgs e);
        public event OnPictureBoxMouseDown PictureBoxMouseDown;

        public delegate void OnPictureBoxMouseMove(object sender, MouseEventArgs e);
        public event OnPictureBoxMouseMove PictureBoxMouseMove;

        public delegate void OnPictureBoxMouseUp(object sender, MouseEventArgs e);
        public event OnPictureBoxMouseUp PictureBoxMouseUp;

        public delegate void OnPictureBoxMouseClick(object sender, MouseEventArgs e);
        public event OnPictureBoxMouseClick PictureBoxMouseClick;

        public delegate void OnPictureBoxMouseDoubleClick(object sender, MouseEventArgs e);
        public event OnPictureBoxMouseDoubleClick PictureBoxMouseDoubleClick;

        /// <summary>
        /// Raised after DrawRegions has painted every shape, so anything a subscriber draws with
        /// e.Graphics appears on top of the regions.
        /// </summary>
        public delegate void OnPictureBoxPaint(object sender, PaintEventArgs e);
        public event OnPictureBoxPaint PictureBoxPaint;

        /// <summary>
        /// The drag events fire only while PictureBoxAllowDrop is true, because WinForms delivers
        /// drag events only to controls whose AllowDrop is set.
        /// </summary>
        public delegate void OnPictureBoxDragDrop(object sender, DragEventArgs e);
        public event OnPictureBoxDragDrop PictureBoxDragDrop;

        public delegate void OnPictureBoxDragEnter(object sender, DragEventArgs e);
        public event OnPictureBoxDragEnter PictureBoxDragEnter;

        public delegate void OnPictureBoxDragLeave(object sender, EventArgs e);
        public event OnPictureBoxDragLeave PictureBoxDragLeave;

        public delegate void OnPictureBoxDragOver(object sender, DragEventArgs e);
        public event OnPictureBoxDragOver PictureBoxDragOver;
        #endregion

        #region 멤버 변수

        /// <summary>
        /// PictureBox Control
        /// </summary>
        protected Point _pictureBoxLocation;
        /// <summary>
        /// Set only by the PictureBoxSize setter; the getter reads the live control size instead,
        /// so this cache does not track layout changes made elsewhere.
        /// </summary>
        protected Size _pictureBoxSize;
        /// <summary>
        /// Holds the last color assigned through PictureBoxBackColor; the designer's White
        /// background is set on the control directly and never reaches this field.
        /// </summary>
        protected Color _pictureBoxBackColor;
        /// <summary>
        /// Created in InitializeComponent; every Graphics used for hit testing comes from this
        /// control, and all invalidation and painting is routed to it.
        /// </summary>
        protected PictureBox _pictureBox;

        /// <summary>
        /// 인터렉션 영역(CRegionList) (그리기의 순서임, 마지막 엘리먼트의 것이 가장 뒤에 그려짐)
        /// </summary>
        protected List<CCRegion> _showRegionsList;

        /// <summary>
        /// 현재 히트이벤트가 발생한 RegionIndex
        /// </summary>
        protected int _hitRegionIndex;
        /// <summary>
        /// 현재 히트이벤트가 발생한 SubIndex
        /// </summary>
        protected int _hitSubRegionIndex;
        /// <summary>
        /// 현재 히트이벤트가 발생한 HandleIndex
        /// </summary>
        protected int _hitHandleIndex;

        /// <summary>
        /// 도형을 그릴때의 최소 기본크기
        /// </summary>
        protected int _minApertSize;

        /// <summary>
        /// LastDraw CRegion ID
        /// </summary>
        protected int _LastDrawRegionID = -1;
        #endregion

        #region 프로퍼티 정의
        /// <summary>
        /// 픽처박스 픽쳐박스의 Drop(true/false)
        /// </summary>
        public bool PictureBoxAllowDrop
        {
            // Passes straight through to the picture box, which is the control that actually
            // receives the drop events forwarded below.
            set
            {
                this._pictureBox.AllowDrop = value;
            }

            get
            {
                return this._pictureBox.AllowDrop;
            }
        }

        /// <summary>
        /// 픽처박스 픽쳐박스의 위치
        /// </summary>
        public Point PictureBoxLocation
        {
            // Updates both the cached field and the control so the picture box moves at once.
            set
            {
                this._pictureBoxLocation = value;

                this._pictureBox.Location = value;
            }

            // Reads the control rather than the cache, so the value reflects any position change
            // made directly on PictureBox.
            get
            {
                return this._pictureBox.Location;
            }
        }

        /// <summary>
        /// 픽처박스 픽쳐박스의 크기
        /// </summary>
        public Size PictureBoxSize
        {
            // Resizing the picture box inside an AutoScroll panel changes the scroll range; a size
            // larger than the panel produces scroll bars.
            set
            {
                this._pictureBoxSize = value;

                this._pictureBox.Size = value;
            }

            get
            {
                return this._pictureBox.Size;
            }
        }

        /// <summary>
        /// 픽처박스 픽쳐박스의 Background 색상
        /// </summary>
        public Color PictureBoxBackColor
        {
            // The cache is written first so the getter, which reads only the cache, returns the
            // same value as the control after this call.
            set
            {
                this._pictureBoxBackColor = value;

                this._pictureBox.BackColor = value;
            }
            // Returns the value last passed to the setter rather than querying the control, so
            // before any assignment this yields the default Color.
            get
            {
                return this._pictureBoxBackColor;
            }
        }

        /// <summary>
        /// 픽처박스(PictureBox)
        /// </summary>
        public PictureBox PictureBox
        {
            // Exposes the inner control so callers can set its Image or attach handlers that the
            // forwarded events do not cover.
            get
            {
                return this._pictureBox;
            }
        }

        /// <summary>
        /// 현재 CanvasList에 핸들표시되어 있는 갯수
        /// </summary>
        public int SelectedCount
        {
            // Selection here means HandleEnabled is true; the count is 0 for an empty list and
            // each enabled region adds one.
            get
            {
                int nSelectedCount = 0;

                for (int i = 0; i < _showRegionsList.Count; ++i)
                {
                    if (this._showRegionsList[i].HandleEnabled == true)
                    {
                        nSelectedCount++;
                    }
                }
                return nSelectedCount;
            }
        }

        /// <summary>
        /// 현재 CanvasList에 핸들표시되어 있는 도형의 Bounds사각형
        /// </summary>
        public Rectangle SelectedBoundsRect
        {
            // Builds the union of the BoundsRect of every HandleEnabled region; with no selection
            // it returns Rectangle.Empty.
            get
            {
                // A default Rectangle equals Rectangle.Empty, which the loop uses as the "nothing
                // collected yet" marker.
                Rectangle rect = new Rectangle();
                for (int i = 0; i < _showRegionsList.Count; ++i)
                {
                    if (this._showRegionsList[i].HandleEnabled == true)
                    {
                        // Taking the first rectangle as is avoids a union with the empty rectangle
                        // at 0,0, which would stretch the result to the origin; for example
                        // (100,100,10,10) alone stays (100,100,10,10) instead of becoming
                        // (0,0,110,110).
                        if (Rectangle.Empty == rect)
                        {
                            rect = this._showRegionsList[i].BoundsRect;
                        }
                        else
                        {
                            // Union gives the smallest rectangle covering both, so (100,100,10,10)
                            // and (120,90,5,5) give (100,90,25,20).
                            rect = Rectangle.Union(rect, this._showRegionsList[i].BoundsRect);
                        }
                    }
                }
                return rect;
            }
        }

        /// <summary>
        /// 현재 CanvasList에 핸들표시되어 있는 도형의 Invalidate갱신사각형
        /// </summary>
        public Rectangle SelectedInvalidateRect
        {
            // Same accumulation as SelectedBoundsRect but over InvalidateRect, the area a region
            // needs repainted, which callers can pass to Invalidate.
            get
            {
                Rectangle rect = new Rectangle();
                for (int i = 0; i < _showRegionsList.Count; ++i)
                {
                    if (this._showRegionsList[i].HandleEnabled == true)
                    {
                        if (Rectangle.Empty == rect)
                        {
                            rect = this._showRegionsList[i].InvalidateRect;
                        }
                        else
                        {
                            rect = Rectangle.Union(rect, this._showRegionsList[i].InvalidateRect);
                        }
                    }
                }

                return rect;
            }
        }

        /// <summary>
        /// 현재 히트이벤트가 발생한 RegionIndex
        /// </summary>
        public int HitRegionIndex
        {
            // Index into the shown list set by the last region or handle hit test, or -1 when that
            // test found nothing.
            get
            {
                return this._hitRegionIndex;
            }
        }

        /// <summary>
        /// 현재 히트이벤트가 발생한 RegionHandleIndex
        /// </summary>
        public int HitHandleIndex
        {
            // Set only by HandleHitTest; the region tests reset it to -1, so read it right after a
            // handle test.
            get
            {
                return this._hitHandleIndex;
            }

        }

        /// <summary>
        /// 현재 히트이벤트가 발생한 RegionID로서 or ShowList에서의 위치는 ReturnList에서 뒤집혀있음) 참조:RegionHitTest
        /// </summary>
        public int HitRegionId
        {
            // Maps the stored index back to the region's id, guarding the range because the list
            // may have shrunk since the hit test ran.
            get
            {
                // Covers both the -1 miss marker and an index left stale by a removal, so the
                // indexer below cannot throw.
                if (0 > this._hitRegionIndex || this._showRegionsList.Count <= this._hitRegionIndex)
                {
                    return -1;
                }

                return this._showRegionsList[this._hitRegionIndex].RegionId;
            }
        }

        /// <summary>
        /// Same guard as HitRegionId, returning CREGION_TYPE_UNKNOWN instead of -1 when no valid
        /// hit is stored.
        /// </summary>
        public CCRegionType HitRegionType
        {
            get
            {
                if (0 > this._hitRegionIndex || this._showRegionsList.Count <= this._hitRegionIndex)
                {
                    return CCRegionType.CREGION_TYPE_UNKNOWN;
                }

                return this._showRegionsList[this._hitRegionIndex].RegionType;
            }
        }


        /// <summary>
        /// 현재 히트이벤트가 발생한 HandleID
        /// </summary>
        public int HitHandleId
        {
            // Resolves the stored handle index through the hit region's GetHandleIndex to get the
            // handle's own id.
            get
            {
                if (0 > this._hitRegionIndex || this._showRegionsList.Count <= this._hitRegionIndex)
                {
                    return -1;
                }

                // After a region-only hit test _hitHandleIndex is -1, and this lookup then decides
                // the result.
                CCHandle endPoint = this._showRegionsList[this._hitRegionIndex].GetHandleIndex(this._hitHandleIndex);
                // A null handle means the index matches no handle on that region, reported as -1
                // like a miss.
                if (endPoint == null)
                {
                    return -1;
                }

                return endPoint.HandleId;
            }
        }

        /// <summary>
        /// Same two-step guard as HitHandleId, region range first and then a null handle, returning
        /// UnKnown for either failure.
        /// </summary>
        public CCHandleType HitHandleType
        {
            get
            {
                if (0 > this._hitRegionIndex || this._showRegionsList.Count <= this._hitRegionIndex)
                {
                    return CCHandleType.UnKnown;
                }

                CCHandle endPoint = this._showRegionsList[this._hitRegionIndex].GetHandleIndex(this._hitHandleIndex);
                if (endPoint == null)
                {
                    return CCHandleType.UnKnown;
                }

                return endPoint.HandleType;
            }
        }

        /// <summary>
        /// Same lookup as HitHandleType, returning the handle's Shape or UnKnown.
        /// </summary>
        public CCHandleShape HitHandleShape
        {
            get
            {
                if (0 > this._hitRegionIndex || this._showRegionsList.Count <= this._hitRegionIndex)
                {
                    return CCHandleShape.UnKnown;
                }

                CCHandle endPoint = this._showRegionsList[this._hitRegionIndex].GetHandleIndex(this._hitHandleIndex);
                if (endPoint == null)
                {
                    return CCHandleShape.UnKnown;
                }

                return endPoint.Shape;
            }
        }

        /// <summary>
        /// 그리기 제한 최소 값
        /// </summary>
        public int MinApertSize
        {
            // Applied to a region only when AddList creates it, so changing this value leaves
            // existing regions with their old HandleApertSize.
            set
            {
                this._minApertSize = value;
            }

            get
            {
                return this._minApertSize;
            }
        }
        #endregion

        #region 일반메소드

        /// <summary>
        /// 멤버변수 초기화
        /// </summary>
        private void Initialize()
        {
            // 인터렉션 영역(CRegionList, 그리기의 순서임, 마지막 엘리먼트의 것이 가장 뒤에 그려짐)
            this._showRegionsList = new List<CCRegion>();

            // 현재 히트이벤트가 발생한 RegionIndex
            this._hitRegionIndex = -1;

            // 현재 히트이벤트가 발생한 RegionSubIndex
            this._hitSubRegionIndex = -1;

            // 현재 히트이벤트가 발생한 RegionHandleIndex
            this._hitHandleIndex = -1;

            // 도형을 그릴때의 최소 기본크기
            this._minApertSize = 4;
        }      

        /// <summary>
        /// CRegionList Count 얻기 
        /// </summary>
        public int GetRegionCount()
        {
            // Counts every region, selected or not, guide lines included.
            return this._showRegionsList.Count;
        }

        /// <summary>
        /// CRegionList에 도형 추가하기
        /// </summary>
        virtual public CCRegion AddList(int nId, string sClassName)
        {
            // Type.GetType resolves sClassName by its full name, and CreateInstance needs a
            // constructor taking the int id; if the created object is not a CCRegion, the as cast
            // yields null and nothing is added.
            CCRegion oRegion = Activator.CreateInstance(Type.GetType(sClassName), nId) as CCRegion;
            if (oRegion != null)
            {
                // Each new region starts with the panel's current minimum size, 4 unless
                // MinApertSize was changed.
                oRegion.HandleApertSize = this._minApertSize;

                // 가이드라인 추가 리전은 가장 아래에 그려지도록 가장 앞에 추가
                if (sClassName == "HeightImageViewer.CCGuidLineRegion" || sClassName == "HeightImageViewer.CCGuidLineArcRegion")
                {
                    // Inserting at index 0 makes guide lines paint first, so every other shape
                    // covers them, and makes them the last candidates in the reverse-order hit
                    // tests.
                    this._showRegionsList.Insert(0, oRegion);
                }
                else
                {
                    // Appended shapes paint last and are tested first, so the newest shape sits on
                    // top.
                    this._showRegionsList.Add(oRegion);
                }

            }

            // Returns null when the type did not yield a CCRegion, so callers must check before
            // using the result.
            return oRegion;
        }


        /// <summary>
        /// Index->CRegionList에 도형 그리기
        /// </summary>
        protected void DrawRegionIndex(Graphics oGraphics, int nIndex)
        {
            // 범위 체크
            if (0 > nIndex || this._showRegionsList.Count <= nIndex)
            {
                // An index outside 0..Count-1 draws nothing instead of throwing.
                return;
            }

            // Draws only this one region with the given Graphics; it does not apply the
            // _LastDrawRegionID ordering used by DrawRegions.
            this._showRegionsList[nIndex].Draw(oGraphics);
        }

        /// <summary>
        /// Id->CRegionList에 도형 그리기
        /// </summary>
        protected void DrawRegion(Graphics oGraphics, int nId)
        {
            // Linear search by id; with duplicate ids only the first match in list order is drawn
            // because of the break below.
            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (nId == this._showRegionsList[i].RegionId)
                {
                    this._showRegionsList[i].Draw(oGraphics);
                    break;
                }
            }
        }

        /// <summary>
        /// CRegionList에 도형 그리기
        /// </summary>
        protected void DrawRegions(Graphics oGraphics)
        {
            // onPaint시 현재 마우스가 내부에 있는 도형은 가장 위로 그려줌. (선택 및 이벤트를 위함)

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                // First pass paints in list order and skips any region whose id equals
                // _LastDrawRegionID; while that id is -1 nothing is skipped.
                if (_LastDrawRegionID == -1 || _LastDrawRegionID != this._showRegionsList[i].RegionId)
                {
                    this._showRegionsList[i].Draw(oGraphics);
                }
            }

            // Second pass paints the skipped id last so it lands above every other shape; for list
            // ids [3,7,5] with _LastDrawRegionID 7 the order becomes 3, 5, 7.
            if (_LastDrawRegionID != -1)
            {
                // No break here, so every region sharing that id is drawn on top.
                for (int i = 0; i < _showRegionsList.Count; ++i)
                {
                    if (_LastDrawRegionID == this._showRegionsList[i].RegionId)
                    {
                        this._showRegionsList[i].Draw(oGraphics);
                    }
                }
            }
        }
        #endregion

        #region Region 컨트롤메소드

        /// <summary>
        /// CRegionList에서 Index로 일치하는 도형 얻기
        /// </summary>
        public CCRegion GetRegionIndex(int nIndex)
        {
            // 범위 체크
            if (0 > nIndex || this._showRegionsList.Count <= nIndex)
            {
                // Out-of-range indices return null rather than throwing.
                return null;
            }


            // Returns the stored instance itself, so changes made through it alter what the panel
            // draws.
            return this._showRegionsList[nIndex];
        }

        /// <summary>
        /// CRegionList에서 Id로 일치하는 도형 얻기
        /// </summary>
        public CCRegion GetRegion(int nId)
        {
            // Search runs in list order, so with duplicate ids the lowest index wins.
            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (nId == this._showRegionsList[i].RegionId)
                {
                    return this._showRegionsList[i];
                }
            }

            // Null means no region has this id.
            return null;
        }

        /// <summary>
        /// CRegionList에서 모두 가져오기
        /// 참조: 내부적으로 CRegion 소멸자에 Dispose 함수가 자동 수행되도록 구현되었음
        /// 만약, 밖에서 Dispose를 해줘야 된다면, ReturnRegionList.Dispose()를 밖에서 해줘야 됨
        /// 그리고 CRegion은 Dispose후 다시 사용할수 없음
        /// </summary>
        public List<CCRegion> GetRegions()
        {
            // Returns the panel's own list, not a copy; adding to or removing from it changes what
            // the panel draws and hit-tests, without any repaint.
            return this._showRegionsList;
        }

        /// <summary>
        /// CRegionList의 내용 모두 삭제
        /// </summary>
        virtual public void RemoveAllRegions()
        {
            // CRegionList에 CRegion(그래픽스 도형 관련)
            foreach (CCRegion oRegion in this._showRegionsList)
            {
                // Each region is disposed before the list drops it, so those instances must not be
                // used afterwards.
                oRegion.Dispose();
            }

            // No repaint happens here; RemoveAll pairs this call with Invalidate.
            this._showRegionsList.Clear();
        }


        /// <summary>
        /// Finds the topmost region under pt and returns its list index or -1; bOutline is passed
        /// to each region's own test to pick outline or interior matching.
        /// </summary>
        public virtual int RegionHitTestIndex(Point pt, bool bOutline, bool bAutoSelect)
        {
            // All three hit fields are cleared first so the Hit* properties never report a result
            // from an earlier test when this one misses.
            this._hitRegionIndex = -1;
            this._hitSubRegionIndex = -1;
            this._hitHandleIndex = -1;

            // A Graphics from the picture box lets each region test against the same surface it
            // paints on; the using block disposes it when the loop ends.
            using (Graphics oGraphics = this._pictureBox.CreateGraphics())
            {
                // Walking from the end checks the topmost painted shape first, so where shapes
                // overlap the one on top wins.
                for (int i = this._showRegionsList.Count - 1; i >= 0; --i)
                {
                    if (this._showRegionsList[i].RegionHitTest(oGraphics, pt, bOutline))
                    {
                        // Auto-select marks the hit region both selected and showing handles,
                        // without clearing any other selection.
                        if (true == bAutoSelect)
                        {
                            this._showRegionsList[i].HandleEnabled = true;
                            this._showRegionsList[i].HandleDisplayed = true;
                        }

                        // Only the region index is stored; _hitSubRegionIndex and _hitHandleIndex
                        // stay -1 for a point test.
                        this._hitRegionIndex = i;
                        return i;
                    }
                }
            }

            return -1;
        }
        /// <summary>
        /// Point test with auto-select off.
        /// </summary>
        public virtual int RegionHitTestIndex(Point pt, bool bOutline)
        {
            return RegionHitTestIndex(pt, bOutline, false);
        }

        /// <summary>
        /// Same search as RegionHitTestIndex with bOutline forced to true, but returns the region's
        /// id rather than its index.
        /// </summary>
        public virtual int RegionHitTest(Point pt, bool bAutoSelect)
        {
            RegionHitTestIndex(pt, true, bAutoSelect);
            // The stored index is -1 exactly when nothing was hit, so the miss is reported as id
            // -1.
            if (-1 == this._hitRegionIndex)
            {
                return -1;
            }

            return this._showRegionsList[this._hitRegionIndex].RegionId;
        }
        /// <summary>
        /// Outline point test returning an id, with auto-select off.
        /// </summary>
        public virtual int RegionHitTest(Point pt)
        {
            return RegionHitTest(pt, false);
        }


        /// <summary>
        /// CRegionList에 히트테스트
        /// </summary>
        public virtual int RegionHitTest(Point pt1, Point pt2, bool bIntercect, bool bAutoSelect)
        {
            // Tests every region against the rectangle spanned by two corner points and returns
            // how many matched; bIntercect is passed on to pick the region's own overlap or
            // containment rule.
            int nHitCount = 0;

            int nMinX = Math.Min(pt1.X, pt2.X);
            int nMinY = Math.Min(pt1.Y, pt2.Y);

            // Corners may come in any order; pt1 (50,40) and pt2 (10,70) give the rectangle
            // (10,40,40,30).
            int nWidth = Math.Abs(pt2.X - pt1.X);
            int nHeight = Math.Abs(pt2.Y - pt1.Y);

            this._hitRegionIndex = -1;
            this._hitSubRegionIndex = -1;
            this._hitHandleIndex = -1;

            using (Graphics oGraphics = this._pictureBox.CreateGraphics())
            {
                Rectangle rect = new Rectangle(nMinX, nMinY, nWidth, nHeight);

                // Unlike the point test this loop does not stop at the first hit, so every
                // matching region is counted and, with auto-select, selected.
                for (int i = this._showRegionsList.Count - 1; i >= 0; --i)
                {
                    if (this._showRegionsList[i].RegionHitTest(oGraphics, rect, bIntercect))
                    {
                        if (true == bAutoSelect)
                        {
                            this._showRegionsList[i].HandleEnabled = true;
                            this._showRegionsList[i].HandleDisplayed = true;

                        }

                        // Only the first hit in reverse order, the topmost region, is stored along
                        // with the sub index that region reports.
                        if (-1 == this._hitRegionIndex)
                        {
                            this._hitRegionIndex = i;
                            this._hitSubRegionIndex = this._showRegionsList[i].HitSubIndex;
                        }

                        // The count includes every match, so it can exceed 1 while HitRegionIndex
                        // names just the topmost.
                        nHitCount += 1;
                    }
                }
            }

            return nHitCount;
        }
        /// <summary>
        /// Rectangle test with auto-select off.
        /// </summary>
        public virtual int RegionHitTest(Point pt1, Point pt2, bool bIntercect)
        {
            return RegionHitTest(pt1, pt2, bIntercect, false);
        }

        /// <summary>
        /// Point test limited to selected regions, auto-select off.
        /// </summary>
        public virtual int SelectedRegionHitTest(Point pt, bool bOutline)
        {
            return SelectedRegionHitTest(pt, bOutline, false);
        }

        /// <summary>
        /// Rectangle test limited to selected regions, auto-select off.
        /// </summary>
        public virtual int SelectedRegionHitTest(Point pt1, Point pt2, bool bIntercect)
        {
            return SelectedRegionHitTest(pt1, pt2, bIntercect, false);
        }

        /// <summary>
        /// Same as RegionHitTestIndex but skips regions whose HandleEnabled is false, so only the
        /// current selection can be hit; returns the index or -1.
        /// </summary>
        public virtual int SelectedRegionHitTest(Point pt, bool bOutline, bool bAutoSelect)
        {
            this._hitRegionIndex = -1;
            this._hitSubRegionIndex = -1;
            this._hitHandleIndex = -1;

            using (Graphics oGraphics = this._pictureBox.CreateGraphics())
            {
                for (int i = this._showRegionsList.Count - 1; i >= 0; --i)
                {
                    //	분할 그리기 정지 this._showRegionsList[i].HandleEnabled을 true로 강제로 하는 것을 경계해야 함
                    if (this._showRegionsList[i].HandleEnabled && this._showRegionsList[i].RegionHitTest(oGraphics, pt, bOutline))
                    {
                        // The region is already selected to reach here, so auto-select only turns
                        // its handles on.
                        if (true == bAutoSelect)
                        {
                            this._showRegionsList[i].HandleDisplayed = true;
                        }

                        // The search stops at the topmost selected region under the point.
                        this._hitRegionIndex = i;
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Rectangle test over selected regions only; the corner normalisation and counting follow
        /// the unrestricted rectangle test.
        /// </summary>
        public virtual int SelectedRegionHitTest(Point pt1, Point pt2, bool bIntercect, bool bAutoSelect)
        {
            int nHitCount = 0;

            int nMinX = Math.Min(pt1.X, pt2.X);
            int nMinY = Math.Min(pt1.Y, pt2.Y);

            int nWidth = Math.Abs(pt2.X - pt1.X);
            int nHeight = Math.Abs(pt2.Y - pt1.Y);

            this._hitRegionIndex = -1;
            this._hitSubRegionIndex = -1;
            this._hitHandleIndex = -1;

            using (Graphics oGraphics = this._pictureBox.CreateGraphics())
            {
                Rectangle rect = new Rectangle(nMinX, nMinY, nWidth, nHeight);

                for (int i = this._showRegionsList.Count - 1; i >= 0; --i)
                {
                    //	분할 그리기 정지 this._showRegionsList[i].HandleEnabled을 true로 강제로 하는 것을 경계해야 함
                    if (this._showRegionsList[i].HandleEnabled && this._showRegionsList[i].RegionHitTest(oGraphics, rect, bIntercect))
                    {
                        // Setting HandleEnabled again changes nothing, since only enabled regions
                        // pass the check above.
                        if (true == bAutoSelect)
                        {
                            this._showRegionsList[i].HandleEnabled = true;
                            this._showRegionsList[i].HandleDisplayed = true;

                        }

                        // Stores the topmost matching selected region and its sub index; later
                        // matches only raise the count.
                        if (-1 == this._hitRegionIndex)
                        {
                            this._hitRegionIndex = i;
                            this._hitSubRegionIndex = this._showRegionsList[i].HitSubIndex;
                        }

                        nHitCount += 1;
                    }
                }
            }

            return nHitCount;
        }
        #endregion

        #region Handle 컨트롤메소드

        /// <summary>
        /// CRegionList에서 핸들에 대해서만, 히트테스트
        /// </summary>
        public virtual int HandleHitTest(Point pt)
        {
            // Handle test with auto-select off.
            return HandleHitTest(pt, false);
        }
        /// <summary>
        /// Looks for a handle under pt on selected regions only, topmost first; returns the region
        /// index and leaves the handle index in _hitHandleIndex, or returns -1.
        /// </summary>
        public virtual int HandleHitTest(Point pt, bool bAutoSelect)
        {
            this._hitRegionIndex = -1;
            this._hitSubRegionIndex = -1;
            this._hitHandleIndex = -1;

            using (Graphics oGraphics = this._pictureBox.CreateGraphics())
            {
                for (int i = this._showRegionsList.Count - 1; i >= 0; --i)
                {
                    if (this._showRegionsList[i].HandleEnabled)
                    {
                        // Each selected region's result overwrites the field, so after a full miss
                        // it holds -1 from the last region tested or from the reset above.
                        this._hitHandleIndex = this._showRegionsList[i].HandleHitTestIndex(oGraphics, pt);
                        if (-1 != this._hitHandleIndex)
                        {
                            // The region is already selected, so auto-select only makes its
                            // handles visible.
                            if (true == bAutoSelect)
                            {
                                this._showRegionsList[i].HandleDisplayed = true;
                            }

                            // Region and handle indices are both set here, which is what
                            // HitHandleId, HitHandleType and HitHandleShape need.
                            this._hitRegionIndex = i;
                            return i;
                        }
                    }
                }

            }

            // On a miss both indices are -1 and every HitHandle* property returns its unknown
            // value.
            return -1;
        }


        /// <summary>
        /// CRegionList 모두 선택하기
        /// </summary>
        virtual public void SelectAll(bool bSelect)
        {
            // Repaint area starts empty and grows over every region, since every region's
            // selection may change.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (Rectangle.Empty == totalRect)
                {
                    totalRect = this._showRegionsList[i].InvalidateRect;
                }
                else
                {
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }

                // Selecting also shows handles and deselecting hides them, so the two flags stay
                // equal for every region.
                this._showRegionsList[i].HandleEnabled = bSelect;
                this._showRegionsList[i].HandleDisplayed = bSelect;
            }

            // Only the union of the regions' InvalidateRect is repainted; the rectangles are read
            // before the flags change.
            Invalidate(totalRect);
        }

        /// <summary>
        /// CRegionList 모두 핸들 출력하기(선택과 달리 Pattern Rect의 모양이 바뀜)
        /// </summary>
        virtual public void HandleAll(bool bShow)
        {
            // Toggles handle display on the selected regions only, leaving HandleEnabled untouched
            // so the selection itself survives.
            Rectangle totalRect = new Rectangle();


            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // A region with HandleEnabled false keeps its HandleDisplayed value unchanged.
                    this._showRegionsList[i].HandleDisplayed = bShow;
                }
            }

            // The repaint area covers only the selected regions.
            Invalidate(totalRect);

        }

        /// <summary>
        /// CRegionList에서 Id로 일치하는 도형 선택하기
        /// </summary>
        virtual public void SelectRegion(int nRegionId, bool bSelect)
        {
            // Selects or deselects the first region with this id and repaints its area; other
            // regions keep their state.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (nRegionId == this._showRegionsList[i].RegionId)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    this._showRegionsList[i].HandleEnabled = bSelect;
                    this._showRegionsList[i].HandleDisplayed = bSelect;
                    // With duplicate ids only the first region in list order changes.
                    break;
                }

            }

            // With no match the rectangle stays Rectangle.Empty.
            Invalidate(totalRect);
        }


        /// <summary>
        /// 선택된 도형의 펜 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsPen(Pen pen)
        {
            // Gives every selected region the given pen.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Each region gets its own clone, so regions never share one Pen and the
                    // caller keeps ownership of the passed pen.
                    this._showRegionsList[i].RegionPen = (Pen)pen.Clone();
                }
            }

            Invalidate(totalRect);
        }

        /// <summary>
        /// 선택된 도형의 펜의 색상 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsPenColor(Color penColor)
        {
            // Changes only the color of each selected region's pen, keeping its width and dash
            // style.
            Rectangle totalRect = new Rectangle();
            Pen oPen = null;

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Cloning first and then assigning the new pen lets the RegionPen setter see a
                    // change, and leaves the old pen object unaltered.
                    oPen = (Pen)this._showRegionsList[i].RegionPen.Clone();
                    oPen.Color = penColor;
                    this._showRegionsList[i].RegionPen = oPen;
                }
            }

            Invalidate(totalRect);
        }

        /// <summary>
        /// 선택된 도형의 펜의 선폭 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsPenWidth(int nWidth)
        {
            // Changes only the width of each selected region's pen, keeping the color and dash
            // style.
            Rectangle totalRect = new Rectangle();
            Pen oPen = null;

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    oPen = (Pen)this._showRegionsList[i].RegionPen.Clone();
                    // The int width becomes the float Pen.Width, so 3 gives a 3.0 pixel line.
                    oPen.Width = nWidth;
                    this._showRegionsList[i].RegionPen = oPen;
                }
            }

            Invalidate(totalRect);
        }
        /// <summary>
        /// 선택된 도형의 Dash스타일 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsPenStyle(DashStyle penStyle)
        {
            // Sets the dash style on each selected region's pen.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The style is set on the region's current pen and a clone of it is then
                    // reassigned, so the region ends up holding a new Pen object with that style.
                    this._showRegionsList[i].RegionPen.DashStyle = penStyle;
                    this._showRegionsList[i].RegionPen = (Pen)this._showRegionsList[i].RegionPen.Clone();
                }
            }

            Invalidate(totalRect);
        }


        /// <summary>
        /// 선택된 도형의 면채우기 모드 및 색설정 하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsFill(bool bIsFill, int nAlpha)
        {
            // Turns fill on or off for each selected region and builds its fill pen from the
            // outline color.
            Rectangle totalRect = new Rectangle();
            Pen oPen = null;

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    this._showRegionsList[i].IsFill = bIsFill;

                    oPen = (Pen)this._showRegionsList[i].RegionPen.Clone();
                    // The fill pen keeps the outline's RGB and takes nAlpha as its alpha;
                    // Color.FromArgb requires 0 to 255, so nAlpha 64 with a red outline gives
                    // (64,255,0,0), and a value outside that range throws.
                    oPen.Color = Color.FromArgb(nAlpha, this._showRegionsList[i].RegionPen.Color);
                    // The fill pen is rebuilt even when bIsFill is false, so the alpha is ready
                    // when fill is turned on later.
                    this._showRegionsList[i].RegionFillPen = oPen;
                }
            }

            Invalidate(totalRect);
        }

        /// <summary>
        /// 선택된 도형의 회전량 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsRotateAngle(float degAngle)
        {
            // Sets an absolute angle on selected regions whose RotateEnabled is true; selected
            // regions that cannot rotate are neither changed nor repainted.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled && this._showRegionsList[i].RotateEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The angle is in degrees, as the parameter name says, and replaces the
                    // current angle rather than adding to it.
                    this._showRegionsList[i].Angle = degAngle;
                }
            }

            Invalidate(totalRect);
        }

        /// <summary>
        /// 선택된 도형의 MoveRect 설정하기
        /// </summary>
        public virtual void SetAttributesSelectedRegionsMoveRect(Rectangle moveRect)
        {
            // The repaint area starts as moveRect itself, so the target area is repainted along
            // with each selected region's current area.
            Rectangle totalRect = moveRect;

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    // This branch runs only when moveRect is empty; otherwise each region's area
                    // is unioned with the target.
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Every selected region receives the same moveRect.
                    this._showRegionsList[i].MoveRect = moveRect;
                }
            }

            // The region's InvalidateRect is read before MoveRect is assigned, so only its earlier
            // area plus moveRect is repainted.
            Invalidate(totalRect);
        }

        /// <summary>
        /// CRegionList에서 Id로 일치하는 도형 지우기
        /// </summary>
        virtual public bool RemoveRegion(int nId)
        {
            // Removes and disposes the first region with this id, repaints its area, and returns
            // true; false means no region matched and nothing is repainted.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (nId == this._showRegionsList[i].RegionId)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The region is disposed before it leaves the list, so any reference a caller
                    // kept must not be used afterwards.
                    this._showRegionsList[i].Dispose();

                    // CRegionList에서 해당 도형 제거
                    this._showRegionsList.Remove(this._showRegionsList[i]);

                    // Returning right after the first match leaves any later region with the same
                    // id in place.
                    Invalidate(totalRect);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// CRegionList 전체 내용지우기
        /// </summary>
        virtual public bool RemoveAll()
        {
            // Disposes and clears every region, then repaints the whole picture box since nothing
            // is left to bound the area.
            RemoveAllRegions();

            Invalidate();
            return true;
        }

        /// <summary>
        /// 선택된 도형 지우기
        /// </summary>
        virtual public bool RemoveSelectedRegions()
        {
            // Removes and disposes every selected region and repaints the union of their areas;
            // always returns true, even when nothing was selected.
            Rectangle totalRect = new Rectangle();

            // CRegionList Count 만큼돌면서


            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // CRegion에 도형하나 삭제
                    this._showRegionsList[i].Dispose();

                    // CRegionList에서 해당 도형 제거
                    this._showRegionsList.Remove(this._showRegionsList[i]);
                    // Removal shifts later items down one slot, so the index steps back to test
                    // the shifted item next; with [A sel, B sel, C], removing A at 0 puts B at 0,
                    // and i returns to 0 after the increment.
                    i--;
                }
            }
            // The repaint covers every removed area collected before the regions were disposed.
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형을 상대좌표로 이동
        /// </summary>
        virtual public bool MoveSelectedRegions(int dx, int dy)
        {
            // Shifts each selected region by dx, dy and repaints both where it was and where it is
            // now.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Reading InvalidateRect before and after the move makes the repaint cover
                    // both; a region at (10,10,20,20) moved by dx 5 adds (15,10,20,20), so
                    // (10,10,25,20) is repainted.
                    this._showRegionsList[i].Move(dx, dy);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형을 절대좌표로 이동
        /// </summary>
        virtual public bool MoveSelectedRegions(Point pt)
        {
            // Same two-sided repaint as the relative move, but each region's own Move(Point)
            // decides where it ends up.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Every selected region receives the same point.
                    this._showRegionsList[i].Move(pt);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형을 상대좌표로 회전
        /// </summary>
        virtual public bool RotateSelectedRegions(int degAngle)
        {
            // Rotates each selected region by the given degrees and repaints its old and new
            // areas.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The int angle is widened to double for the region's Rotate, so only whole
                    // degrees can be passed here.
                    this._showRegionsList[i].Rotate((double)degAngle);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형을 점을 기준으로 회전
        /// </summary>
        virtual public bool RotateSelectedRegions(int dx, int dy, bool bAbsolute)
        {
            // Rotation driven by an offset rather than an angle; bAbsolute is passed to each
            // region's Rotate, which decides how to read dx and dy.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Each selected region receives the same offset and flag.
                    this._showRegionsList[i].Rotate(dx, dy, bAbsolute);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 원의 Arc각도 회전
        /// </summary>
        virtual public bool RotateArcAngleSelectedRegions(int dx, int dy, bool bStartAngle)
        {
            // Moves the start or end angle of arc-shaped selected regions, chosen by bStartAngle;
            // the region's RotateArcAngle decides what the offset means.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The call is made on every selected region; any effect on non-arc shapes
                    // depends on their own RotateArcAngle.
                    this._showRegionsList[i].RotateArcAngle(dx, dy, bStartAngle);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형 줌 배율 맞추기
        /// </summary>
        virtual public bool ZoomSelectedRegions(int nRatioX, int nRatioY)
        {
            // Scales each selected region by separate X and Y ratios and repaints the area before
            // and after.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // Both ratios are ints passed unchanged, so the region's Zoom sets the unit
                    // and the meaning of 0 or negative values.
                    this._showRegionsList[i].Zoom(nRatioX, nRatioY);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }

            Invalidate(totalRect);
            return true;
        }

        /// <summary>
        /// CRegionList에서 도형 줌 배율 맞추기
        /// </summary>
        virtual public bool ZomeSelectedRegions(int nRatioX, int nRatioY)
        {
            // Performs the same steps as ZoomSelectedRegions, calling Zoom with the same ratios on
            // every selected region.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    this._showRegionsList[i].Zoom(nRatioX, nRatioY);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }

            Invalidate(totalRect);
            return true;
        }

        /// <summary>
        /// CRegionList에서 도형 부풀리기 및 수축하기
        /// </summary>
        virtual public bool InflateSelectedRegions(int nOrigin, int dx, int dy)
        {
            // Grows or shrinks each selected region by dx, dy around the origin chosen by nOrigin,
            // and repaints the old and new areas.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // nOrigin is passed through unchanged; the region's Inflate interprets it.
                    this._showRegionsList[i].Inflate(nOrigin, dx, dy);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형 안쪽으로 압축시키기
        /// </summary>
        virtual public bool InsidePitchSelectedRegions(int nOrigin, int dx, int dy)
        {
            // Applies the region's InsidePitch with the same origin and offsets to every selected
            // region, repainting before and after.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    this._showRegionsList[i].InsidePitch(nOrigin, dx, dy);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }

        /// <summary>
        /// CRegionList에서 도형 한개 지점 위치 수정하기
        /// </summary>
        virtual public bool EditPointSelectedRegions(int nIndex, Point pt)
        {
            // Moves the point at nIndex to pt on every selected region; with several selected,
            // each gets the same index and point.
            Rectangle totalRect = new Rectangle();

            for (int i = 0; i < _showRegionsList.Count; ++i)
            {
                if (this._showRegionsList[i].HandleEnabled)
                {
                    if (Rectangle.Empty == totalRect)
                    {
                        totalRect = this._showRegionsList[i].InvalidateRect;
                    }
                    else
                    {
                        totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                    }

                    // The index is passed through unchecked, so the region's EditPoint handles an
                    // index it does not have.
                    this._showRegionsList[i].EditPoint(nIndex, pt);
                    totalRect = Rectangle.Union(totalRect, this._showRegionsList[i].InvalidateRect);
                }
            }
            Invalidate(totalRect);

            return true;
        }
        #endregion

        #region 기본 오버라이드

        /// <summary>
        /// 갱신하기(특정 Region만 갱신할수 없음)
        /// </summary>
        public virtual void Invalidate()
        {
            // Hides Control.Invalidate and routes repaint requests to the picture box, because the
            // regions are drawn in its Paint handler, not on the panel.
            this._pictureBox.Invalidate();
        }

        /// <summary>
        /// 영역갱신하기
        /// </summary>
        public virtual void Invalidate(Rectangle r)
        {
            // Repaints only r, which the bulk edit methods use to limit repainting to the changed
            // shapes.
            this._pictureBox.Invalidate(r);
        }

        /// <summary>
        /// 즉시 다시 그리기(Invalidate와 Update는 첫칸과 끝칸이 서로 호환되지 않음)
        /// </summary>
        public virtual void Update()
        {
            // Forces any pending invalid area of the picture box to paint now, without
            // invalidating anything new.
            this._pictureBox.Update();
        }

        /// <summary>
        /// Refresh(Invalidate와 Update는 첫칸과 끝칸이 서로 호환되지 않음)
        /// </summary>
        public override void Refresh()
        {
            // Refreshes the panel and then the picture box, so both the panel background and the
            // regions are invalidated and repainted at once.
            base.Refresh();
            this._pictureBox.Refresh();
        }


        #endregion

        #region 폼 이벤트 핸들러

        /// <summary>
        /// Wired to Load in InitializeComponent and left empty here, so derived panels can override
        /// it to run setup once the control loads.
        /// </summary>
        protected virtual void CCGraphicsPanel_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region _pictureBox 이벤트 핸들러

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_Paint
        /// </summary>
        protected virtual void _pictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Shapes are drawn before the event is raised, giving subscribers the top layer of the
            // picture.
            DrawRegions(e.Graphics);


            // The null check keeps painting working when nobody has subscribed.
            if (this.PictureBoxPaint != null)
            {
                this.PictureBoxPaint(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseEnter
        /// </summary>
        protected virtual void _pictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Every forwarding handler below follows this pattern: raise the matching event only
            // if it has subscribers, passing the picture box's sender and arguments through
            // unchanged.
            if (this.PictureBoxMouseEnter != null)
            {
                this.PictureBoxMouseEnter(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseHover
        /// </summary>
        protected virtual void _pictureBox_MouseHover(object sender, EventArgs e)
        {
            if (this.PictureBoxMouseHover != null)
            {
                this.PictureBoxMouseHover(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseLeave
        /// </summary>
        protected virtual void _pictureBox_MouseLeave(object sender, EventArgs e)
        {
            if (this.PictureBoxMouseLeave != null)
            {
                this.PictureBoxMouseLeave(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseDown
        /// </summary>
        protected virtual void _pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Because this is virtual, a derived panel can handle the press first, for example
            // with a hit test, before or instead of raising the event.
            if (this.PictureBoxMouseDown != null)
            {
                this.PictureBoxMouseDown(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseMove
        /// </summary>
        protected virtual void _pictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Raised for every mouse move over the picture box, so subscribers run at the rate the
            // mouse moves.
            if (this.PictureBoxMouseMove != null)
            {
                this.PictureBoxMouseMove(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseUp
        /// </summary>
        protected virtual void _pictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.PictureBoxMouseUp != null)
            {
                this.PictureBoxMouseUp(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseClick
        /// </summary>
        protected virtual void _pictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.PictureBoxMouseClick != null)
            {
                this.PictureBoxMouseClick(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_MouseDoubleClick
        /// </summary>
        protected virtual void _pictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.PictureBoxMouseDoubleClick != null)
            {
                this.PictureBoxMouseDoubleClick(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_DragDrop
        /// </summary>
        protected virtual void _pictureBox_DragDrop(object sender, DragEventArgs e)
        {
            // Drops reach this handler only while PictureBoxAllowDrop is true.
            if (this.PictureBoxDragDrop != null)
            {
                this.PictureBoxDragDrop(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_DragEnter
        /// </summary>
        protected virtual void _pictureBox_DragEnter(object sender, DragEventArgs e)
        {
            if (this.PictureBoxDragEnter != null)
            {
                this.PictureBoxDragEnter(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_DragLeave
        /// </summary>
        protected virtual void _pictureBox_DragLeave(object sender, EventArgs e)
        {
            if (this.PictureBoxDragLeave != null)
            {
                this.PictureBoxDragLeave(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_DragOver
        /// </summary>
        protected virtual void _pictureBox_DragOver(object sender, DragEventArgs e)
        {
            // Subscribers normally set e.Effect here; leaving it unchanged gives the default
            // effect for the drag.
            if (this.PictureBoxDragOver != null)
            {
                this.PictureBoxDragOver(sender, e);
            }
        }

        /// <summary>
        /// 이벤트 핸들러 _pictureBox_Click
        /// </summary>
        protected virtual void _pictureBox_Click(object sender, EventArgs e)
        {
            // 자동 포커스 주기
            this.Focus();
        }

        #endregion




        /// <summary>
        /// CCGraphicsPanel가 Dispose될때 실행되는 메소드
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only when disposing from code, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }


            // The regions are not disposed here; only the panel's reference to the list is
            // dropped, so any later call that touches the list throws.
            this._showRegionsList = null;

            // The base call disposes the child controls, including the picture box.
            base.Dispose(disposing);
        }

        #region 폼 디자이너에서 생성한 코드

        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this._pictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _pictureBox
            // 
            this._pictureBox.BackColor = System.Drawing.Color.White;
            this._pictureBox.Location = new System.Drawing.Point(0, 0);
            this._pictureBox.Name = "_pictureBox";
            this._pictureBox.Size = new System.Drawing.Size(400, 300);
            this._pictureBox.TabIndex = 0;
            this._pictureBox.TabStop = false;
            this._pictureBox.MouseLeave += new System.EventHandler(this._pictureBox_MouseLeave);
            this._pictureBox.DragOver += new System.Windows.Forms.DragEventHandler(this._pictureBox_DragOver);
            this._pictureBox.Click += new System.EventHandler(this._pictureBox_Click);
            this._pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseDown);
            this._pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseMove);
            this._pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this._pictureBox_Paint);
            this._pictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseDoubleClick);
            this._pictureBox.DragDrop += new System.Windows.Forms.DragEventHandler(this._pictureBox_DragDrop);
            this._pictureBox.DragEnter += new System.Windows.Forms.DragEventHandler(this._pictureBox_DragEnter);
            this._pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseClick);
            this._pictureBox.MouseHover += new System.EventHandler(this._pictureBox_MouseHover);
            this._pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this._pictureBox_MouseUp);
            this._pictureBox.MouseEnter += new System.EventHandler(this._pictureBox_MouseEnter);
            this._pictureBox.DragLeave += new System.EventHandler(this._pictureBox_DragLeave);
            // 
            // CCGraphicsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Controls.Add(this._pictureBox);
            this.Name = "CCGraphicsPanel";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.CCGraphicsPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this._pictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
