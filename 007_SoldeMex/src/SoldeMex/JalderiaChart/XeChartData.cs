/*
 * Describes one plotted series: the main values with their drawn points, optional surrounding
 * series, an average series, calibration factors, pen, visibility and the key of its scale.
 * Assigning MainData derives the limits: X spans the indexes 0 to Length-1, and Y spans the
 * values, widened to at least YMinRange..YMaxRange and, when VisibleOptionalData is on, to the
 * surrounding series as well. The public X and Y limit properties go through DataDirection, which
 * swaps the two axes for the vertical directions, and the Real variants multiply by the
 * calibration factors. Most setters report changes through ThrowEvent.
 */
using System.Collections.Generic;
using System.Drawing;

using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaChart
{
    public class XeChartData : JalderiaUpdate
    {
        /// <summary>
        /// Kept so InitializeMember can restore the key given to the constructor.
        /// </summary>
        public readonly string KeyInitializeValue;

        string _Key;
        JalderiaDrawData _MainDrawData;
        private List<JalderiaDrawData> _SurroundDrawData;
        JalderiaDrawData _AverageDrawData;
        bool _VisibleOptionalData;
        double _XCaribration;
        double _YCaribration;
        Pen _Pen;
        bool _Visible;
        string _ScaleKey;
        double _XMax;
        double _XMin;
        double _YMax;
        double _YMin;
        /// <summary>
        /// Minimum Y span: MainData widens the computed value range so it includes at least this
        /// range, -1 to +1 by default.
        /// </summary>
        double _YMinRange = -1;
        double _YMaxRange = +1;
        DataDirection _DataDirection;


        internal XeChartData(string key)
        {
            KeyInitializeValue = key;
            InitializeMember();
        }
        /// <summary>
        /// Replaces the main, average and surround containers with new empty ones, so objects
        /// previously read from MainDrawData or AverageData no longer belong to this series. The Y
        /// limits restart at the current YMinRange and YMaxRange.
        /// </summary>
        public void InitializeMember()
        {
            _Key = KeyInitializeValue;
            _MainDrawData = new JalderiaDrawData();
            _AverageDrawData = new JalderiaDrawData();
            _SurroundDrawData = new List<JalderiaDrawData>();
            _VisibleOptionalData = false;
            _XCaribration = Default.XCaribration;
            _YCaribration = Default.YCaribration;
            _Pen = (Pen)Default.Pen.Clone();
            _Visible = false;
            _VisibleOptionalData = false;
            _ScaleKey = null;

            _DataDirection = DataDirection.LeftToRight;

            _YMin = _YMinRange;
            _YMax = _YMaxRange;
        }
        public string Key
        {
            get { return _Key; }
        }
        /// <summary>
        /// With null, all four limits become 0 and no widening is applied. Otherwise, if three
        /// values have a low of -0.5 and a high of 3 and the ranges are -1 and +1, X becomes 0 to 2
        /// and Y becomes -1 to 3. VisibleOptionalData and the ranges are read only here, so
        /// changing them later has no effect until MainData is assigned again.
        /// </summary>
        public double[] MainData
        {
            get { return _MainDrawData.Data; }
            set
            {
                if (value == null)
                {
                    _XMin = 0;
                    _XMax = 0;
                    _YMin = 0;
                    _YMax = 0;
                }
                else
                {
                    _XMin = 0;
                    _XMax = value.Length - 1;
                    if (_VisibleOptionalData)
                    {
                        double[] ret = GetMinAndMax(value, SurroundData);
                        _YMin = ret[0];
                        _YMax = ret[1];
                    }
                    else
                    {
                        double[] ret = Utility.GetMinAndMax(value);
                        _YMin = ret[0];
                        _YMax = ret[1];
                    }
                    // A NaN limit is replaced by the range bound, and a limit inside the range is
                    // pushed out to it, so in this branch Y covers at least YMinRange..YMaxRange.
                    if (double.IsNaN(_YMin) || _YMin > _YMinRange)
                    {
                        _YMin = _YMinRange;
                    }
                    if (double.IsNaN(_YMax) || _YMax < _YMaxRange)
                    {
                        _YMax = _YMaxRange;
                    }
                }
                // The limits are computed before the data is stored, and storing through
                // JalderiaDrawData.Data also clears that object's cached extremes.
                _MainDrawData.Data = value;

                ThrowEvent(EventID.UpdateData, value);
            }
        }
        /// <summary>
        /// Starts from the main series' low and high, then folds in each surrounding series. A NaN
        /// low or high from a surround is skipped, so it cannot replace the result. SurroundData
        /// must not be null when this runs, or the foreach throws.
        /// </summary>
        private double[] GetMinAndMax(double[] main, List<JalderiaDrawData> surround)
        {
            double[] ret = Utility.GetMinAndMax(main);
            foreach (JalderiaDrawData d in surround)
            {
                double[] mm = Utility.GetMinAndMax(d.Data);
                if (!double.IsNaN(mm[0])) ret[0] = Utility.GetMin(ret[0], mm[0]);
                if (!double.IsNaN(mm[1])) ret[1] = Utility.GetMax(ret[1], mm[1]);
            }
            return ret;
        }
        public JalderiaDrawData MainDrawData
        {
            get { return _MainDrawData; }
            // Only the data and the drawn points are copied from the given object. The stored
            // JalderiaDrawData instance stays the same, and its data goes through MainData so the
            // limits and event are updated. A null value throws.
            set 
            { 
                MainData = value.Data;
                DrawPointFs = value.DrawPointFs;

            }
        }
        /// <summary>
        /// Zero when there is no main data, the same case in which HasMainData is false.
        /// </summary>
        public int DataLength
        {
            get 
            {
                if (_MainDrawData.Data != null)
                {
                    return _MainDrawData.Data.Length;
                }
                else
                {
                    return 0;
                }
            }
        }
        public bool HasMainData
        {
            get
            {
                if (_MainDrawData.Data != null)
                {
                    return true;
                }
                return false;
            }
        }

        public JalderiaDrawData AverageData
        {
            get { return _AverageDrawData; }
            set { _AverageDrawData = value; }
        }
        /// <summary>
        /// Stores the given list itself, and assigning it does not recompute the Y limits; only a
        /// later MainData assignment folds it in.
        /// </summary>
        public List<JalderiaDrawData> SurroundData
        {
            get { return _SurroundDrawData; }
            set 
            {
                _SurroundDrawData = value;
                if (_VisibleOptionalData)
                {
                    _SurroundDrawData = value;
                }
            }
        }

        /// <summary>
        /// Raises no event and triggers no recomputation; it affects only the next MainData
        /// assignment.
        /// </summary>
        public bool VisibleOptionalData
        {
            get { return _VisibleOptionalData; }
            set { _VisibleOptionalData = value; }
        }

        public double XCaribration
        {
            get { return _XCaribration; }
            set 
            {
                _XCaribration = value;

                ThrowEvent(EventID.UpdateXCaribration, value);
            }
        }

        public double YCaribration
        {
            get { return _YCaribration; }
            set 
            { 
                _YCaribration = value;

                ThrowEvent(EventID.UpdateXCaribration, value);
            }
        }

        /// <summary>
        /// InitializeMember clones Default.Pen so each series owns its pen, while a pen assigned
        /// here is stored as given.
        /// </summary>
        public Pen Pen
        {
            get { return _Pen; }
            set 
            {
                _Pen = value;

                ThrowEvent(EventID.UpdatePen, value);
            }
        }

        /// <summary>
        /// A series starts hidden after InitializeMember.
        /// </summary>
        public bool Visible
        {
            get { return _Visible; }
            set 
            { 
                _Visible = value;

                ThrowEvent(EventID.UpdateVisible, value);
            }
        }

        /// <summary>
        /// Starts null after InitializeMember, and the key is stored without being checked against
        /// any scale.
        /// </summary>
        public string ScaleKey
        {
            get { return _ScaleKey; }
            set 
            {
                _ScaleKey = value;

                ThrowEvent(EventID.UpdateScaleKey, value);
            }
        }

        /// <summary>
        /// For LeftToRight, RightToLeft and any other value, XMax is the index range end _XMax. For
        /// BottomToTop and TopToBottom it reads and writes _YMax, the value range end. The event
        /// names the public axis, not the field written.
        /// </summary>
        public double XMax
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _XMax;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _YMax;
                }
                return _XMax;
            }
            set 
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        _XMax = value;
                        break;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        _YMax = value;
                        break;

                    default:
                        _XMax = value;
                        break;

                }
                ThrowEvent(EventID.UpdateXMax, value);
            }
        }

        /// <summary>
        /// Counterpart of XMax: the value range end for horizontal directions and the index range
        /// end for vertical ones.
        /// </summary>
        public double YMax
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _YMax;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _XMax;
                }
                return _YMax;
            }
            set 
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        _YMax = value;
                        break;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        _XMax = value;
                        break;

                    default:
                        _YMax = value;
                        break;

                }
                ThrowEvent(EventID.UpdateYMax, value);
            }
        }

        /// <summary>
        /// Under vertical directions this writes _XMin through SetXMin, bounded by _XMax, which is
        /// what YMax reads there, so the public pair stays consistent.
        /// </summary>
        public double YMin
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _YMin;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _XMin;
                }
                return _YMin;
            }

            set 
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        SetYMin(value);
                        break;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        SetXMin(value);
                        break;

                    default:
                        SetYMin(value);
                        break;
                }
                ThrowEvent(EventID.UpdateYMin, value);
            }
        }

        public double XMin
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _XMin;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _YMin;
                }
                return _XMin;
            }

            set 
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        SetXMin(value);
                        break;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        SetYMin(value);
                        break;

                    default:
                        SetXMin(value);
                        break;
                }

                ThrowEvent(EventID.UpdateXMin, value);
            }
        }

        /// <summary>
        /// Scales the limit by the calibration of the field it comes from. With LeftToRight, _XMax
        /// 99 and XCaribration 0.01 give 0.99; with a vertical direction the result is _YMax times
        /// YCaribration.
        /// </summary>
        public double XMaxReal
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _XMax * _XCaribration;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        {
                            double tmp = double.NaN;
                            tmp = _YMax * _YCaribration;
                            return tmp;
                        }

                }
                return _XMax * _XCaribration;
            }
        }

        /// <summary>
        /// In the horizontal case this reads the public YMax, which for those directions is _YMax,
        /// so the result matches the other Real properties.
        /// </summary>
        public double YMaxReal
        {
            get
            {
                double tmp = double.NaN;
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        tmp = YMax * _YCaribration;
                        return tmp;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _XMax * _XCaribration;

                }
                tmp = _YMax * _YCaribration;
                return tmp;
            }
        }

        public double YMinReal
        {
            get
            {
                double tmp = double.NaN;
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        tmp = _YMin * _YCaribration;
                        return tmp;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        return _XMin * _XCaribration;
                }
                tmp = _YMin * _YCaribration;
                return tmp;
            }
        }

        public double XMinReal
        {
            get
            {
                switch (_DataDirection)
                {
                    case DataDirection.LeftToRight:
                    case DataDirection.RightToLeft:
                        return _XMin * _XCaribration;

                    case DataDirection.BottomToTop:
                    case DataDirection.TopToBottom:
                        {
                            double tmp = double.NaN;
                            tmp = _YMin * _YCaribration;
                            return tmp;
                        }
                }
                return _XMin * _XCaribration;
            }
        }

        /// <summary>
        /// Points of the main series only; they live in the main JalderiaDrawData, which is why the
        /// MainDrawData setter copies them into it.
        /// </summary>
        public List<PointF> DrawPointFs
        {
            get { return _MainDrawData.DrawPointFs;  }
            set { _MainDrawData.DrawPointFs = value; }
        }

        /// <summary>
        /// Builds a new list on each read by flattening the points of every surrounding series in
        /// list order; adding to the result leaves the sources unchanged. A surround with a null
        /// point list makes the inner foreach throw.
        /// </summary>
        public List<PointF> DrawPointFsSurround
        {
            get 
            {
                List<PointF> ret = new List<PointF>();
                if (_SurroundDrawData != null)
                {
                    foreach (JalderiaDrawData dd in _SurroundDrawData)
                    {
                        foreach (PointF pf in dd.DrawPointFs)
                        {
                            ret.Add(pf);
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Changing the direction moves no values; from then on the existing fields are read
        /// through the other axis mapping.
        /// </summary>
        public DataDirection DataDirection
        {
            get { return _DataDirection; }
            set { _DataDirection = value; }
        }

        /// <summary>
        /// The range bounds take effect at the next MainData assignment or InitializeMember.
        /// </summary>
        public double YMinRange
        {
            get { return _YMinRange; }
            set { _YMinRange = value; }
        }

        public double YMaxRange
        {
            get { return _YMaxRange; }
            set { _YMaxRange = value; }
        }


        /// <summary>
        /// The bounds are the value itself and the raw maximum of the same axis, so the direction
        /// mapping does not affect them.
        /// </summary>
        internal void SetXMin(double min)
        {
            _XMin = Utility.CheckRange(min, min, _XMax);
        }
        /// <summary>
        /// Same rule on the value axis, bounded by _YMax.
        /// </summary>
        internal void SetYMin(double min)
        {
            _YMin = Utility.CheckRange(min, min, _YMax);
        }

    }
}
