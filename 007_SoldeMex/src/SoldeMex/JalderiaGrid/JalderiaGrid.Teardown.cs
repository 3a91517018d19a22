/*
 * Releases what the grid owns when it is disposed: the fonts and the items of the intersection,
 * columns, rows and cells, every line pen, each worker and the overlays. Dispose(true) runs
 * Teardown before it disposes the designer components and the base control. ForEach with the
 * Teardown method group resolves to the GridItem overload for item lists and to the List<Pen>
 * overload for the nested pen lists, and that overload disposes each Pen in turn. An exception
 * anywhere in Teardown stops the remaining releases and is discarded.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// デストラクタ関係クラス
    /// </summary>
    public partial class JalderiaGrid
    {
        //======================================================dispose=============================================================
        /// <summary>
        /// オブジェクトを開放する
        /// </summary>
        protected virtual void Teardown()
        {
            try
            {
                //コンポーネントを廃棄する
                if (_IntersectionItem != null)
                {
                    // The intersection is not held in a list, so it is torn down on its own and
                    // only when it was created.
                    Teardown(_IntersectionItem);
                }
                _Columns.ForEach(Teardown);
                // Each list is cleared after its elements are disposed, so ColumnCount, RowCount
                // and ItemCount read zero afterwards.
                _Columns.Clear();
                _Rows.ForEach(Teardown);
                _Rows.Clear();
                _Items.ForEach(Teardown);
                _Items.Clear();
                // Each inner List<Pen> is disposed and cleared by the List<Pen> overload, and then
                // the outer list is cleared.
                _VerticalLinePens.ForEach(Teardown);
                _VerticalLinePens.Clear();
                _HorizontalLinePens.ForEach(Teardown);
                _HorizontalLinePens.Clear();

                //イベントマネージャーのインスタンスを解放する
                if (this._EventManager != null)
                {
                    this._EventManager.Dispose();
                    // Nulling each worker makes its getter return null; DrawGrid checks DrawWorker
                    // for this and skips the model.
                    this._EventManager = null;
                }

                //描画処理クラスのインスタンスを開放する
                if (this._DrawWorker != null)
                {
                    this._DrawWorker.Dispose();
                    this._DrawWorker = null;
                }

                //交差アイテム処理クラスのインスタンスを開放する
                if (this._IntersectionItemWorker != null)
                {
                    this._IntersectionItemWorker.Dispose();
                    this._IntersectionItemWorker = null;
                }

                //縦列アイテム処理クラスのインスタンスを開放する
                if (this._ColumnItemWorker != null)
                {
                    this._ColumnItemWorker.Dispose();
                    this._ColumnItemWorker = null;
                }

                //横列アイテム処理クラスのインスタンスを開放する
                if (this._RowItemWorker != null)
                {
                    this._RowItemWorker.Dispose();
                    this._RowItemWorker = null;
                }

                //アイテム処理クラスのインスタンスを開放する
                if (this._ItemWorker != null)
                {
                    this._ItemWorker.Dispose();
                    this._ItemWorker = null;
                }

                //ペン処理クラスのインスタンスを開放する
                if (this._LinePensWorker != null)
                {
                    this._LinePensWorker.Dispose();
                    this._LinePensWorker = null;
                }

                //オーバーレイ表示メンバを開放をする処理イベントを実行する
                foreach (IOverlay overlay in this._Overlays)
                {
                    // Overlays are torn down after the workers have been released, so TearDown
                    // runs while the worker getters return null.
                    overlay.TearDown(this);
                }
                this._Overlays.Clear();
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// フォントとアイテムを開放する
        /// </summary>
        /// <param name="gridItem">指定したフォントの所有者を指定する</param>
        protected virtual void Teardown(GridItem gridItem)
        {
            // Both fonts are disposed before the item itself.
            gridItem.Font.Dispose();
            gridItem.ResizableFont.Dispose();
            gridItem.Dispose();
        }

        /// <summary>
        /// ペンを開放する
        /// </summary>
        /// <param name="pen">指定したペンを指定する</param>
        protected virtual void Teardown(Pen pen)
        {
            pen.Dispose();
        }

        /// <summary>
        /// ペンのリストを開放する
        /// </summary>
        /// <param name="pens">指定した線を指定する</param>
        protected virtual void Teardown(List<Pen> pens)
        {
            // Disposes every pen and then empties the list; the emptied list stays inside the
            // outer list until the caller clears that too.
            pens.ForEach(Teardown);
            pens.Clear();
        }

        /// <summary>
        /// オブジェクトを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する時はtrue、それ以外はfalse</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Teardown runs only on an explicit Dispose, where disposing is true; a finalizer
                // call with false skips it.
                Teardown();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base control is disposed last, after the grid's own resources.
            base.Dispose(disposing);
        }
    }
}
