/*
 * Holds the settings of one chart axis: its data range (Min, Max), its shown range (ShowMin,
 * ShowMax), major and minor step sizes, the point where the other axis crosses it, label format
 * and position, and the pens and visibility of its lines. Most setters store the value and then
 * pass an EventID and the value to ThrowEvent. Min, Max, ScaleStep and SubScaleStep accept a value
 * only while their matching Auto flag is false, while the internal Set methods write regardless.
 * Changing Min or Max sends Intersection back through its own setter, so the crossing point
 * follows the range.
 */
using System;
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    public class JalderiaChartScaleItem : JalderiaLibrary.JalderiaUpdate
    {
        string _Key;

        ScaleStyle _ScaleStyle;
        ScaleStyle _SubScaleStyle;
        double _Max;
        double _Min;
        double _ShowMax;
        double _ShowMin;
        double _ScaleStep;
        double _SubScaleStep;
        bool _AutoMax;
        bool _AutoMin;
        bool _AutoScaleStep;
        bool _AutoSubScaleStep;
        double _Intersection;
        IntersectionStyle _IntersectionStyle;
        string _Format;
        ScaleLabelPosition _ScaleLabelPosition;
        RectangleF _ScaleLabelRectangle = RectangleF.Empty;
        bool _VisibleScaleLine;
        Pen _ScaleLinePen;
        bool _VisibleScaleIntersectionLine;
        Pen _ScaleIntersectionLinePen;
        bool _VisibleSubScaleLine;
        Pen _SubScaleLinePen;
        string _UnitLabel;
        UnitStyle _UnitStyle;

        double _Scroll0PositionMin;
        double _Scroll0PositionMax;
        bool _Reverse;
        ScaleLabelAlignment _ScaleLabelAlignment;
        AutoScaleStepInterval _AutoScaleStepInterval;
        bool _DataIndex;
        int _DataIndexMin;
        int _DataIndexMax;

        /// <summary>
        /// The key is stored only here, and InitializeMember leaves it untouched.
        /// </summary>
        internal JalderiaChartScaleItem(string key)
        {
            _Key = key;

            InitializeMember();
        }

        /// <summary>
        /// The data range starts equal to the shown range because both read Default.ShowMax and
        /// Default.ShowMin. Both line pens are clones of Default.Pen, so each item owns its pens
        /// and changing one reaches neither Default nor another item.
        /// </summary>
        public void InitializeMember()
        {
            _ScaleStyle = Default.ScaleStyle;
            _SubScaleStyle = Default.SubScaleStyle;
            _Max = Default.ShowMax;
            _Min = Default.ShowMin;
            _ShowMax = Default.ShowMax;
            _ShowMin = Default.ShowMin;
            _ScaleStep = Default.ScaleStep;
            _SubScaleStep = Default.SubScaleStep;
            _AutoMax = Default.AutoMax;
            _AutoMin = Default.AutoMin;
            _AutoScaleStep = Default.AutoScaleStep;
            _AutoSubScaleStep = Default.AutoSubScaleStep;
            _Intersection = Default.Intersection;
            _IntersectionStyle = Default.IntersectionStyle;
            _Format = Default.Format;
            _ScaleLabelPosition = Default.ScaleLabelPosition;
            _VisibleScaleLine = Default.VisibleScaleLine;
            _ScaleLinePen = (Pen)Default.Pen.Clone();
            _VisibleSubScaleLine = Default.VisibleSubScaleLine;
            _SubScaleLinePen = (Pen)Default.Pen.Clone();
            _UnitLabel = string.Empty;
            _UnitStyle = Default.UnitStyle;
            _DataIndex = false;
            _DataIndexMin = 0;
            _DataIndexMax = 0;
        }

        #region Property
        public ScaleStyle ScaleStyle
        {
            get { return _ScaleStyle; }
            set 
            {
                _ScaleStyle = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateScaleStyle, value);
            }
        }

        public ScaleStyle SubScaleStyle
        {
            get { return _SubScaleStyle; }
            set 
            {
                _SubScaleStyle = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateSubScaleStyle, value);
            }
        }

        /// <summary>
        /// While AutoMin is true, assignments are ignored and no event is raised. Otherwise SetMin
        /// caps the value at Max, and the event carries the requested value rather than the stored
        /// one: with Max 10, setting Min to 15 stores 10 and raises UpdateMin with 15.
        /// </summary>
        public double Min
        {
            get { return _Min; }
            set 
            {
                if (!AutoMin)
                {
                    SetMin(value);

                    ThrowEvent(EventID.UpdateMin, value);
                }
            }
        }

        /// <summary>
        /// Mirrors Min: ignored while AutoMax is true. Otherwise SetMax keeps the value at or above
        /// Min before UpdateMax is raised.
        /// </summary>
        public double Max
        {
            get { return _Max; }
            set 
            {
                if(!AutoMax)
                {
                    SetMax(value);

                    ThrowEvent(EventID.UpdateMax, value);
                }
            }
        }

        /// <summary>
        /// Passes the value to Utility.CheckRange with the value itself as the lower bound and the
        /// current ShowMax as the upper bound, so the outcome depends on ShowMax already being set.
        /// The event carries the requested value.
        /// </summary>
        public double ShowMin
        {
            get { return _ShowMin; }
            set 
            {
                _ShowMin = Utility.CheckRange<double>(value, value, _ShowMax);

                ThrowEvent(EventID.UpdateShowMin, value);
            }
        }

        /// <summary>
        /// Passes the current ShowMin as the lower bound and the value itself as the upper bound.
        /// When both ends move, SetShowMinMax assigns them together, so neither bound is checked
        /// against the other's old value.
        /// </summary>
        public double ShowMax
        {
            get { return _ShowMax; }
            set 
            {
                _ShowMax = Utility.CheckRange<double>(value, _ShowMin, value);

                ThrowEvent(EventID.UpdateShowMax, value);
            }
        }

        /// <summary>
        /// Ignored with no event while AutoScaleStep is true. SetScaleStep stores the value without
        /// any check, so zero or negative steps are stored as given.
        /// </summary>
        public double ScaleStep
        {
            get { return _ScaleStep; }
            set 
            {
                if (!AutoScaleStep)
                {
                    SetScaleStep(value);

                    ThrowEvent(EventID.UpdateScaleStep, value);
                }

            }
        }

        /// <summary>
        /// Same rule as ScaleStep, gated by AutoSubScaleStep.
        /// </summary>
        public double SubScaleStep
        {
            get { return _SubScaleStep; }
            set 
            {
                if (!AutoSubScaleStep)
                {
                    SetSubScaleStep(value);

                    ThrowEvent(EventID.UpdateSubScaleStep, value);
                }

            }
        }

        /// <summary>
        /// The Auto flags only gate the public setters of their values; turning one on leaves the
        /// stored value unchanged.
        /// </summary>
        public bool AutoMin
        {
            get { return _AutoMin; }
            set 
            { 
                _AutoMin = value;
                ThrowEvent(EventID.UpdateAutoMin, value);
            }
        }

        public bool AutoMax
        {
            get { return _AutoMax; }
            set 
            { 
                _AutoMax = value;
                ThrowEvent(EventID.UpdateAutoMax, value);
            }
        }

        public bool AutoScaleStep
        {
            get { return _AutoScaleStep; }
            set 
            {
                _AutoScaleStep = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateAutoScaleStep, value);
            }
        }

        public bool AutoSubScaleStep
        {
            get { return _AutoSubScaleStep; }
            set 
            {
                _AutoSubScaleStep = value;
                ThrowEvent(EventID.UpdateAutoSubScaleStep, value);
            }
        }

        /// <summary>
        /// Under Absolutely the value goes to Utility.CheckRange with Min and Max as bounds, in
        /// axis units; under Relatively the bounds are 0 and 1, a fraction. With any other style
        /// the stored value stays as it was, yet the event is still raised. Unlike most setters
        /// here, the event carries the stored value, not the requested one.
        /// </summary>
        public double Intersection
        {
            get { return _Intersection; }
            set 
            {
                if (this.IntersectionStyle == IntersectionStyle.Absolutely)
                {
                    _Intersection = Utility.CheckRange<double>(value, _Min, _Max);
                }
                else if (this.IntersectionStyle == IntersectionStyle.Relatively)
                {
                    _Intersection = Utility.CheckRange<double>(value, 0, 1);
                }

                ThrowEvent(EventID.UpdateIntersection, _Intersection);
            }
        }

        /// <summary>
        /// resetIntersection runs before the event, so listeners see an Intersection matching the
        /// new style. It writes the field directly, so that change raises no UpdateIntersection
        /// event.
        /// </summary>
        public IntersectionStyle IntersectionStyle
        {
            get { return _IntersectionStyle; }
            set 
            {
                _IntersectionStyle = value;
                resetIntersection();
                ThrowEvent(EventID.UpdateIntersectionStyle, value);
            }
        }

        public string Format
        {
            get { return _Format; }
            set 
            {
                _Format = value;
                ThrowEvent(EventID.UpdateFormat, value);
            }
        }

        public string UnitLabel
        {
            get { return _UnitLabel; }
            set 
            {
                _UnitLabel = value;
                ThrowEvent(EventID.UpdateUnitLabel, value);
            }
        }

        public UnitStyle UnitStyle
        {
            get { return _UnitStyle; }
            set 
            {
                _UnitStyle = value;
                ThrowEvent(EventID.UpdateUnitStyle, value);
            }
        }

        public ScaleLabelPosition ScaleLabelPosition
        {
            get { return _ScaleLabelPosition; }
            set 
            {
                _ScaleLabelPosition = value;
                ThrowEvent(EventID.UpdateScaleLabelPosition, value);
            }
        }

        /// <summary>
        /// Internal layout slot for the labels, starting as RectangleF.Empty; setting it raises no
        /// event.
        /// </summary>
        internal RectangleF ScaleLabelRectangle
        {
            get { return _ScaleLabelRectangle; }
            set { _ScaleLabelRectangle = value; }
        }

        /// <summary>
        /// Span of the data range, e.g. Min -5 and Max 20 give 25; NaN at either end gives NaN.
        /// </summary>
        public double Width
        {
            get { return Max - Min; }
        }

        public double ShowWidth
        {
            get { return ShowMax - ShowMin; }
        }

        /// <summary>
        /// The Scroll0 values hold a copy of the shown range taken by SetScroll0Position, and they
        /// change only through these internal setters or that method.
        /// </summary>
        internal double Scroll0PositionMin
        {
            get { return _Scroll0PositionMin; }
            set { _Scroll0PositionMin = value; }
        }

        internal double Scroll0PositionMax
        {
            get { return _Scroll0PositionMax; }
            set { _Scroll0PositionMax = value; }
        }
        internal double Scroll0PositionWidth
        {
            get { return _Scroll0PositionMax - _Scroll0PositionMin; }
        }

        public bool VisibleScaleLine
        {
            get { return _VisibleScaleLine; }
            set 
            {
                _VisibleScaleLine = value;
                ThrowEvent(SoldeMex.JalderiaLibrary.EventID.UpdateVisibleScaleLine, value);
            }
        }

        public Pen ScaleLinePen
        {
            get { return _ScaleLinePen; }
            set 
            {
                _ScaleLinePen = value;
                ThrowEvent(EventID.UpdateScaleLinePen, value);
            }
        }

        public bool VisibleScaleIntersectionLine
        {
            get { return _VisibleScaleIntersectionLine; }
            set 
            {
                _VisibleScaleIntersectionLine = value;
                ThrowEvent(EventID.UpdateVisibleScaleIntersectionLine, value);
            }
        }

        public Pen ScaleIntersectionLinePen
        {
            get { return _ScaleIntersectionLinePen; }
            set 
            {
                _ScaleIntersectionLinePen = value;
                ThrowEvent(EventID.UpdateScaleIntersectionLinePen, value);
            }
        }

        public bool VisibleSubScaleLine
        {
            get { return _VisibleSubScaleLine; }
            set 
            {
                _VisibleSubScaleLine = value;
                ThrowEvent(EventID.UpdateVisibleSubScaleLine, value);
            }
        }

        public Pen SubScaleLinePen
        {
            get { return _SubScaleLinePen; }
            set 
            {
                _SubScaleLinePen = value;
                ThrowEvent(EventID.UpdateSubScaleLinePen, value);
            }
        }
        
        public string Key
        {
            get { return _Key; }
        }

        /// <summary>
        /// Reverse, ScaleLabelAlignment, AutoScaleStepInterval and the DataIndex properties store
        /// their value without calling ThrowEvent, so listeners of the other settings hear nothing
        /// of these changes.
        /// </summary>
        public bool Reverse
        {
            get { return _Reverse; }
            set { _Reverse = value; }
        }

        public ScaleLabelAlignment ScaleLabelAlignment
        {
            get { return _ScaleLabelAlignment; }
            set { _ScaleLabelAlignment = value; }
        }

        public AutoScaleStepInterval AutoScaleStepInterval
        {
            get { return _AutoScaleStepInterval; }
            set { _AutoScaleStepInterval = value; }
        }

        public bool DataIndex
        {
            get { return _DataIndex; }
            set
            {
                _DataIndex = value;
            }
        }

        public int DataIndexMin
        {
            get { return _DataIndexMin; }
            set
            {
                _DataIndexMin = value;
            }
        }

        public int DataIndexMax
        {
            get { return _DataIndexMax; }
            set
            {
                _DataIndexMax = value;
            }
        }
        #endregion

        /// <summary>
        /// Caps min at Max unless Max is NaN, e.g. Max 10 and min 15 give 10. The self-assignment
        /// of Intersection runs its setter again, passing the crossing point back through
        /// Utility.CheckRange with the new range and raising UpdateIntersection before the Min
        /// setter raises UpdateMin.
        /// </summary>
        internal void SetMin(double min)
        {
            if (!double.IsNaN(Max))
            {
                _Min = System.Math.Min(Max, min);
            }
            else
            {
                _Min = min;
            }
            Intersection = Intersection;
        }

        /// <summary>
        /// Mirror of SetMin: keeps max at or above Min unless Min is NaN, e.g. Min 0 and max -3
        /// give 0, then sends Intersection back through its setter.
        /// </summary>
        internal void SetMax(double max)
        {
            if (!double.IsNaN(Min))
            {
                _Max = System.Math.Max(Min, max);
            }
            else
            {
                _Max = max;
            }
            Intersection = Intersection;
        }

        /// <summary>
        /// Writes both ends of the shown range only when showMin is not above showMax; otherwise
        /// nothing changes. It bypasses the ShowMin and ShowMax setters, so Utility.CheckRange is
        /// not called and no event is raised.
        /// </summary>
        public bool SetShowMinMax(double showMin, double showMax)
        {
            bool ret = false;

            if (showMin <= showMax)
            {
                _ShowMin = showMin;
                _ShowMax = showMax;
                
            }
            
            return ret;
        }

        /// <summary>
        /// Skips the AutoScaleStep check and raises no event, unlike the ScaleStep setter.
        /// </summary>
        internal void SetScaleStep(double step)
        {
            _ScaleStep = step;
        }

        internal void SetSubScaleStep(double step)
        {
            _SubScaleStep = step;
        }

        /// <summary>
        /// Absolutely puts the crossing point at Min, the low end of the data range; Relatively
        /// returns it to Default.Intersection. Other styles leave it unchanged.
        /// </summary>
        private void resetIntersection()
        {
            if (_IntersectionStyle == IntersectionStyle.Absolutely)
            {
                _Intersection = _Min;
            }
            else if (_IntersectionStyle == IntersectionStyle.Relatively)
            {
                _Intersection = Default.Intersection;
            }
        }

        /// <summary>
        /// Snapshots the current shown range, e.g. ShowMin 2 and ShowMax 8 give a
        /// Scroll0PositionWidth of 6, which stays fixed as ShowMin and ShowMax later move.
        /// </summary>
        internal void SetScroll0Position()
        {
            _Scroll0PositionMax = _ShowMax;
            _Scroll0PositionMin = _ShowMin;
        }
    }
}
