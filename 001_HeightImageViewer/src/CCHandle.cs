/*
 * Represents a serializable handle at a point, drawn as a filled square whose side equals the pen
 * width. It is hit-tested against a larger rectangle grown by the aperture size. Both rectangles
 * are cached, so setting Shape or HandlePen, or calling Move, recomputes them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HeightImageViewer {
	[Serializable]
	public class CCHandle {
		private CCHandleType _handleType;
		private CCHandleShape _shape;
		private int _handleId;		
		private Point _position;
		[NonSerialized]
		private Pen	_handlePen; 
		private RectangleF _boundsRect;
		private RectangleF _handleHitRect;
		private int _apertSize;
		
		public CCHandle() {
			// Initialize takes the id before the aperture, so this gives id -1, aperture 4 and a
			// 5-wide red pen at the origin.
			Initialize(CCHandleType.None, CCHandleShape.Rect, -1, 4, new Pen(Color.Red, 5), new Point());						
		}
		
		public CCHandle(CCHandleType nType, CCHandleShape nShape, int nApert, int nId, Pen handlePen, Point ptPosition) {			
			Initialize(nType, nShape, nId, nApert, handlePen, ptPosition); 
		}

		~CCHandle() {
			this.Dispose();
		}
		
		public CCHandleType HandleType
		{
		   get { return _handleType; }
		   set { _handleType = value; }
		}

		public CCHandleShape Shape
		{
		   get { return _shape; }
		   set { 
				_shape = value;
				CalcAttributes();
			}
		}
		
		public int HandleId
		{
		   get { return _handleId; }
		   set { _handleId = value; }
		}

		public Pen HandlePen
		{
			get { return _handlePen; }
			set {
				_handlePen = value;
				CalcAttributes(); }
		}

		public virtual Point Position
		{
			get { return _position; }
		}
		
		public virtual RectangleF BoundsRect
		{
			get { return _boundsRect; }
		}

		private void Initialize(CCHandleType nType, CCHandleShape nShape, 
			int nId, int nApert, Pen handlePen, Point ptPosition)
		{			
			_handleType = nType;
			_shape = nShape;
			_handleId = nId;			
			_position = ptPosition;
			_handlePen = handlePen;
			_boundsRect = new Rectangle();
			_handleHitRect = new Rectangle();
			_apertSize = nApert;
			
			CalcAttributes();
		}

		private void CalcAttributes() {
			// Example: position (10,20) with pen width 5 gives bounds (7.5,17.5,5,5), and aperture
			// 4 inflates the hit rectangle to (3.5,13.5,13,13).
			_boundsRect.X = _position.X - _handlePen.Width / 2; 
			_boundsRect.Y = _position.Y - _handlePen.Width / 2;
			_boundsRect.Width  = _handlePen.Width;
			_boundsRect.Height = _handlePen.Width;			
			_handleHitRect = _boundsRect;
			_handleHitRect.Inflate(_apertSize, _apertSize);		
		}

		public void Dispose() {			
			_handlePen = null;	
		}

		public void Move(int nX, int nY) {
			// Offset shifts by a relative amount, and the cached rectangles must follow the new
			// position.
			_position.Offset(nX, nY);
			CalcAttributes();
		}
		
		public void Draw(Graphics oGraphics) {
			try {            
                   // Any exception while filling is caught and ignored.
                   oGraphics.FillRectangle(_handlePen.Brush, _boundsRect);				               				                
			}
			catch {}
		}

		public bool HitTest(Graphics oGraphics, Point pt) {
			// The shape plays no part here, because CalcAttributes builds the same square for
			// every shape.
			return _handleHitRect.Contains(pt);
		}
	}
}
