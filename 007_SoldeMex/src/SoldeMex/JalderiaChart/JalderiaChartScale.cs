/*
 * Pairs two JalderiaChartScaleItem objects, XScale and YScale, under one key, and both items
 * receive that key. The key passed to the constructor is kept read-only so InitializeMember can
 * restore it. A reset reuses the existing items and calls their own InitializeMember rather than
 * replacing them, so references already taken from XScale or YScale stay attached to this scale.
 */
namespace SoldeMex.JalderiaChart
{
    public class JalderiaChartScale : JalderiaLibrary.JalderiaUpdate
    {
        private readonly string KeyInitializeValue;

        string _Key = null;

        JalderiaChartScaleItem _XScale = null;
        JalderiaChartScaleItem _YScale = null;

        internal JalderiaChartScale(string key)
        {
            KeyInitializeValue = key;

            InitializeMember();
        }

        public void InitializeMember()
        {
            _Key = KeyInitializeValue;
            if (_XScale == null)
            {
                _XScale = new JalderiaChartScaleItem(_Key);
            }
            else
            {
                _XScale.InitializeMember();
            }

            if (_YScale == null)
            {
                _YScale = new JalderiaChartScaleItem(_Key);
            }
            else
            {
                _YScale.InitializeMember();
            }
        }

        #region Property
        public string Key
        {
            get { return _Key; }
        }

        public JalderiaChartScaleItem XScale
        {
            get { return _XScale; }
        }

        public JalderiaChartScaleItem YScale
        {
            get { return _YScale; }
        }
        #endregion
    }
}
