/*
 * Event arguments that pair an EventID with an untyped object array of parameters. Both can be
 * changed after construction, and the array reference is stored as given.
 */
using System;

namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// 更新イベントの内容を管理するクラス
    /// </summary>
    public class UpdateEventArgs : EventArgs
    {
        #region 変数

        private EventID _EventID;

        private object[] _Parameters;

        #endregion

        #region プロパティ

        public EventID EventID
        {
            get
            {
                return _EventID;
            }
            set
            {
                _EventID = value;
            }
        }

        public object[] Parameters
        {
            get
            {
                return _Parameters;
            }
            set
            {
                _Parameters = value;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// Assigns through the public setters; a null parameters array stays null.
        /// </summary>
        public UpdateEventArgs(EventID eventID, object[] parameters)
        {
            this.EventID = eventID;

            this.Parameters = parameters;
        }
        #endregion
    }
}
