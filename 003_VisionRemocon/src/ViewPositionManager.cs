/*
 * Keeps the saved window state of each view in one in-memory list, so views can be restored when a
 * controller connects. Adding a record replaces an earlier record for the same view. Adding and
 * removing both mark the VRSettingFile singleton dirty so the change gets saved; clearing does
 * not. Lookups scan the list in order and return the first match, and sorting puts the records in
 * descending Z order. The system view flag is stored alongside the list, but none of the list
 * methods read it.
 */
using System;
using System.Collections.Generic;
using VisionRemocon.Properties;

namespace VisionRemocon
{
    /*
     * ビュー位置管理クラス
     */
    public class ViewPositionManager
    {
        /// <summary>
        /// The live list is shared with callers. Order matters: lookups return the first match, and
        /// any record replaced by addViewPositionModel moves to the end.
        /// </summary>
        private List<ViewPositionModel> listViewPosition;
        private Boolean systemView;

        /*
         *  コンストラクタ
         */
        public ViewPositionManager()
        {
            /* リストの初期化 */
            listViewPosition = new List<ViewPositionModel>();
            /* システムビューの表示フラグの設定(デフォルトは「表示」) */
            systemView = true;
        }

        /*
         *  システムビューの表示フラグ取得
         */
        public Boolean getSystemView() {
            return systemView;
        }

        /*
         *  システムビューの表示フラグ設定
         */
        public void setSystemView(Boolean isSystemView)
        {
            systemView = isSystemView;
        }

       /*
        * ビューポジションのモデルクラスをリストに追加
        */
        public void addViewPositionModel(ViewPositionModel viewPosition)
        {
            // blnAdd stays true unless a stored record counts as the same view; when one does,
            // oldViewPosition holds that record.
            bool blnAdd = true;
            ViewPositionModel oldViewPosition = null;
            try
            {
                /* すでに同一ビューの場合は、前回の情報は削除して追加する */
                /* 判定 */
                for (int i = 0; i < listViewPosition.Count; i++)
                {
                    // The address must match first, and then the rule depends on the new record's
                    // type. An RDT view is the same view when its type also matches. A log view
                    // must also have equal unit and log view numbers, so log views 1 and 2 on one
                    // address are kept apart. A record of any other type never matches and is
                    // always appended.
                    if (viewPosition.getIPorUSB().Equals(listViewPosition[i].getIPorUSB()))
                    {//IPまたはUSBが一致したら
                        if (viewPosition.getViewType() == Settings.Default.VIEW_CODE_RDTVIEW)
                        {
                            if (viewPosition.getViewType() == listViewPosition[i].getViewType())
                            {//ビュータイプも一致したら
                                blnAdd = false;
                                oldViewPosition = listViewPosition[i];
                                break;
                            }
                        }
                        else if (viewPosition.getViewType() == Settings.Default.VIEW_CODE_LOGVIEW)
                        {
                            //同一ビュー判定にログビュー番号加える
                            if (viewPosition.getViewType() == listViewPosition[i].getViewType() &&
                                viewPosition.getUnitNo() == listViewPosition[i].getUnitNo() &&
                                viewPosition.getLogViewNo() == listViewPosition[i].getLogViewNo())
                            {
                                blnAdd = false;
                                oldViewPosition = listViewPosition[i];
                                break;
                            }

                        }
                    }
                }
                /* 追加 */
                if (blnAdd)
                {      /* 追加可能 */
                    listViewPosition.Add(viewPosition);
                    VRSettingFile.getInstance().setIsDirty(true);
                }
                else
                {               /* 追加不能 */
                    // The old record is removed and the new one appended, rather than overwritten
                    // in place, so the replaced view ends up last in the list.
                    removeViewPositionModel(oldViewPosition);
                    listViewPosition.Add(viewPosition);
                    VRSettingFile.getInstance().setIsDirty(true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged; one thrown inside the loop leaves the list
                // unchanged.
                Logger.writeLogOrDebug("!! ViewPositionManager : addViewPositionModel 例外発生：\n" + ex);
            }

        }

        public void removeViewPositionModel(ViewPositionModel viewPosition)
        {
            // ViewPositionModel does not override Equals, so only the exact instance held in the
            // list is removed. The file is marked dirty even when nothing was found.
            listViewPosition.Remove(viewPosition);
            VRSettingFile.getInstance().setIsDirty(true);
        }

        /*
        *  リストを返す
        */
        public List<ViewPositionModel> getListViewPositionModel()
        {
            // The caller gets the list itself, not a copy, so edits made through it change this
            // manager without marking the file dirty.
            return listViewPosition;
        }

        /*
         *  指定したIPアドレスと種類に一致するモデルを検索し、リストを返す＝＞新規コントローラ接続後の復元に使用する
         *　ログビュー複数対応
         */
        public ViewPositionModel getViewPositionModel(string strIP, int viewType, int intLogViewNo)
        {
            // The result stays null when no record matches, or when viewType is not the system,
            // RDT or log view code.
            ViewPositionModel viewPosition = null;
            try
            {
                /* 指定したIPアドレスと種類に一致するモデルを1つ取得する */
                for (int i = 0; i < listViewPosition.Count; i++)
                {
                    if (viewType == Settings.Default.VIEW_CODE_SYSTEMVIEW || viewType == Settings.Default.VIEW_CODE_RDTVIEW)
                    {
                        if (listViewPosition[i].getViewType() == viewType &&
                            listViewPosition[i].getIPorUSB().Equals(strIP))
                        {
                            viewPosition = listViewPosition[i];
                            break;
                        }
                    }
                    //ログビューの場合は、ログビュー番号一致したら取得
                    if (viewType == Settings.Default.VIEW_CODE_LOGVIEW &&
                        listViewPosition[i].getViewType() == viewType && listViewPosition[i].getIPorUSB().Equals(strIP))
                    {
                        // Log views match on type, address and log view number. The unit number,
                        // which addViewPositionModel compares for log views, is not checked here.
                        if (listViewPosition[i].getLogViewNo().Equals(intLogViewNo))
                        {
                            viewPosition = listViewPosition[i];
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.writeLogOrDebug("!! ViewPositionManager : addViewPositionModel 例外発生：\n" + ex);
            }
            return viewPosition;
        }

        /*
         *  ビュー位置リストをクリア
         */
        public void clearListViewPosition()
        {
            // Unlike add and remove, clearing does not mark the settings file dirty.
            listViewPosition.Clear();
        }

        /*
         *  ビューポジションリストをZオーダー順にソートする
         */
        public void setListSortAtZOrder()
        {
            //リストをZOrder値の逆順（降順）に変更する
            listViewPosition.Sort(compareZOrderDown);
        }

        /*
         *  Zオーダー順に降順に比較する
         *  戻り値 x > y なら + 値
         *             x < y なら - 値
         *             x = yなら 0
         */
        private int compareZOrderDown(object x, object y)
        {
            // List<ViewPositionModel>.Sort accepts this object-typed method through delegate
            // contravariance, so both casts receive model instances.
            ViewPositionModel xViewPosition = (ViewPositionModel)x;
            ViewPositionModel yViewPosition = (ViewPositionModel)y;

            int iResult = 0;
            // Subtracting x from y reverses the order: for Z orders 3 and 7 the result is 7 - 3 =
            // 4, so the record with 7 sorts first. List.Sort is not stable, so records with equal
            // Z order may swap places.
            iResult = yViewPosition.getZorder() - xViewPosition.getZorder();      //降順の場合に-をつける
            return iResult;
        }
    }
}
