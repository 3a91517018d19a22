/*
 * Holds one series of raw values with the points drawn for it, and caches the largest and smallest
 * value. DataMax and DataMin compute their result on first read and store it, with NaN marking an
 * empty cache. Only the Data setter clears the cache, so changing array elements in place keeps
 * the old extremes.
 */
using System.Collections.Generic;

using System.Drawing;

namespace SoldeMex.JalderiaChart
{
    public class JalderiaDrawData
    {
        double[] _data = null;
        List<PointF> _drawPointFs = null;

        double _dataMax = double.NaN;
        double _dataMin = double.NaN;

        public JalderiaDrawData()
        {
            _data = null;
            _drawPointFs = new List<PointF>();
        }
        public JalderiaDrawData(double[] data)
        {
            _data = data;
            _drawPointFs = new List<PointF>();
        }
        /// <summary>
        /// The given point list is stored as is, so the caller and this object share one list.
        /// </summary>
        public JalderiaDrawData(double[] data, List<PointF> drawPointFs)
        {
            _data = data;
            _drawPointFs = drawPointFs;
        }

        public double[] Data
        {
            get { return _data; }
            set 
            { 
                _data = value;
                _dataMax = double.NaN;
                _dataMin = double.NaN;
            }
        }
        public List<PointF> DrawPointFs
        {
            get { return _drawPointFs; }
            set { _drawPointFs = value; }
        }
        /// <summary>
        /// Scans upward from double.MinValue; NaN elements never compare greater, so they are
        /// skipped, e.g. {3, NaN, 7} gives 7. An empty array yields double.MinValue and null data
        /// yields NaN.
        /// </summary>
        public double DataMax
        {
            get
            {
                if (_data != null && double.IsNaN(_dataMax))
                {
                    double max = double.MinValue;
                    foreach (double d in _data)
                    {
                        double t = (double)d;
                        if (t > max)
                        {
                            max = t;
                        }
                    }
                    _dataMax = max;
                }

                return _dataMax;

            }
        }
        /// <summary>
        /// Same scan downward from double.MaxValue; an empty array yields double.MaxValue.
        /// </summary>
        public double DataMin
        {
            get
            {
                if (_data != null && double.IsNaN(_dataMin))
                {
                    double min = double.MaxValue;
                    foreach (double d in _data)
                    {
                        double t = (double)d;
                        if (t < min)
                        {
                            min = t;
                        }
                    }
                    _dataMin = min;
                }

                return _dataMin;
            }
        }
    }
}
