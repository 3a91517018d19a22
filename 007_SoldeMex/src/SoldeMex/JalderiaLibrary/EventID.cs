namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// Overlayのプロパティを更新する場合に送出するイベントの分類列挙
    /// </summary>
    public enum EventID
    {
        /// <summary>
        /// データ変更を通知
        /// </summary>
        UpdateData = 0
        ,
        /// <summary>
        /// 描画に使用しているスケールの変更
        /// </summary>
        UpdateScaleKey = 1
        ,
        /// <summary>
        /// X軸スケール補正値の更新
        /// </summary>
        UpdateXCaribration = 2
        ,
        /// <summary>
        /// Y軸スケール補正値の更新
        /// </summary>
        UpdateYCaribration = 3
        ,
        /// <summary>
        /// Visibleの更新
        /// </summary>
        UpdateVisible = 4
        ,
        /// <summary>
        /// X軸スケール最大値の更新
        /// </summary>
        UpdateXMax = 5
        ,
        /// <summary>
        /// Y軸スケール最大値の更新
        /// </summary>
        UpdateYMax = 6
        ,
        /// <summary>
        /// X軸スケール最小値の更新
        /// </summary>
        UpdateXMin = 7
        ,
        /// <summary>
        /// Y軸スケール最小値の更新
        /// </summary>
        UpdateYMin = 8
        ,
        /// <summary>
        /// 目盛の表示スタイルの更新
        /// </summary>
        UpdateScaleStyle = 9
        ,
        /// <summary>
        /// サブ目盛の表示スタイルの更新
        /// </summary>
        UpdateSubScaleStyle = 10
        ,
        /// <summary>
        /// スケール最小値の更新
        /// </summary>
        UpdateMin = 11
        ,
        /// <summary>
        /// スケール最大値の更新
        /// </summary>
        UpdateMax = 12
        ,
        /// <summary>
        /// 描画最小値の更新
        /// </summary>
        UpdateShowMin = 13
        ,
        /// <summary>
        /// 描画最大値の更新
        /// </summary>
        UpdateShowMax = 14
        ,
        /// <summary>
        /// スケールの描画間隔を更新する
        /// </summary>
        UpdateScaleStep = 15
        ,
        /// <summary>
        /// サブスケールの描画間隔を更新する
        /// </summary>
        UpdateSubScaleStep = 16
        ,
        /// <summary>
        /// スケール最小値の自動決定に関する方法を更新する
        /// </summary>
        UpdateAutoMin = 17
        ,
        /// <summary>
        /// スケール最大値の自動決定に関する方法を更新する
        /// </summary>
        UpdateAutoMax = 18
        ,
        /// <summary>
        /// スケールの描画間隔に関する間隔を更新する
        /// </summary>
        UpdateAutoScaleStep = 19
        ,
        /// <summary>
        /// サブスケールの描画間隔に関する間隔を更新する
        /// </summary>
        UpdateAutoSubScaleStep = 20
        ,
        /// <summary>
        /// 交点の設定を更新する
        /// </summary>
        UpdateIntersection = 21
        ,
        /// <summary>
        /// 交点の座標設定の方法を更新する
        /// </summary>
        UpdateIntersectionStyle = 22
        ,
        /// <summary>
        /// 文字列書式設定を更新する
        /// </summary>
        UpdateFormat = 23
        ,
        /// <summary>
        /// 単位をラベルを更新する
        /// </summary>
        UpdateUnitLabel = 24
        ,
        /// <summary>
        /// 単位表示スタイルを更新する
        /// </summary>
        UpdateUnitStyle = 25
        ,
        /// <summary>
        /// 目盛のラベル描画位置設定を更新する
        /// </summary>
        UpdateScaleLabelPosition = 26
        ,
        /// <summary>
        /// スケールの表示を更新する
        /// </summary>
        UpdateVisibleScaleLine = 27
        ,
        /// <summary>
        /// 交点の表示を更新する
        /// </summary>
        UpdateVisibleScaleIntersectionLine = 28
        ,
        /// <summary>
        /// サブスケールの表示を更新する
        /// </summary>
        UpdateVisibleSubScaleLine = 29
        ,
        /// <summary>
        /// 自動スクロールを更新する
        /// </summary>
        UpdateAutoScroll = 30
        ,
        /// <summary>
        /// 画像のストレッチ描画を更新する
        /// </summary>
        UpdateStretchImage = 31
        ,
        /// <summary>
        /// 描画領域の右上の余白を更新する
        /// </summary>
        UpdateMarginTopRight = 32
        ,
        /// <summary>
        /// 描画領域の左下の余白を更新する
        /// </summary>
        UpdateMarginBottomLeft = 33
        ,
        /// <summary>
        /// 垂直移動位置を更新する
        /// </summary>
        UpdateVerticalPoint = 34
        ,
        /// <summary>
        /// 水平移動位置を更新する
        /// </summary>
        UpdateHorizontalPoint = 35
        ,
        /// <summary>
        /// データの描画方向を更新する
        /// </summary>
        UpdateDrawDirection = 36
        ,
        /// <summary>
        /// Enabled時の色を更新する
        /// </summary>
        UpdateEnabledColor = 37
        ,
        /// <summary>
        /// Unenabled時の色を更新する
        /// </summary>
        UpdateUnenabledColor = 38
        ,
        /// <summary>
        /// 始点の更新
        /// </summary>
        UpdateFirstPoint = 39
        ,
        /// <summary>
        /// 終点の更新
        /// </summary>
        UpdateSecondPoint = 40
        ,
        /// <summary>
        /// 制御点の更新
        /// </summary>
        UpdateThirdPoint = 41
        ,
        /// <summary>
        /// 半径の更新
        /// </summary>
        UpdateRadius = 42
        ,
        /// <summary>
        /// 円中心Xの更新
        /// </summary>
        UpdateCircleCenterX = 43
        ,
        /// <summary>
        /// 円中心Yの更新
        /// </summary>
        UpdateCircleCenterY = 44
        ,
        /// <summary>
        /// 起点の更新
        /// </summary>
        UpdateStartPoint = 45
        ,
        /// <summary>
        /// 終点の更新
        /// </summary>
        UpdateEndPoint = 46
        ,
        /// <summary>
        /// 上限値の更新
        /// </summary>
        UpdateUpperLimit = 47
        ,
        /// <summary>
        /// 下限値の更新
        /// </summary>
        UpdateLowerLimit = 48
        ,
        /// <summary>
        /// Enabled時の色領域の更新
        /// </summary>
        UpdateEnabledBackground = 49
        ,
        /// <summary>
        /// Unenabled時の色領域の更新
        /// </summary>
        UpdateUnenabledBackground = 50
        ,
        /// <summary>
        /// 文字列の更新
        /// </summary>
        UpdateText = 51
        ,
        /// <summary>
        /// Xズーム率の更新
        /// </summary>
        UpdateXZoom = 52
        ,
        /// <summary>
        /// Yズーム率の更新
        /// </summary>
        UpdateYZoom = 53
        ,
        /// <summary>
        /// ズーム種別の更新
        /// </summary>
        UpdateZoomKind = 54
        ,
        /// <summary>
        /// X始点座標の更新
        /// </summary>
        UpdateXStart = 55
        ,
        /// <summary>
        /// X終点座標の更新
        /// </summary>
        UpdateXEnd = 56
        ,
        /// <summary>
        /// Y始点座標の更新
        /// </summary>
        UpdateYStart = 57
        ,
        /// <summary>
        /// Y終点座標の更新
        /// </summary>
        UpdateYEnd = 58
        ,
        /// <summary>
        /// 文字列フォントの更新
        /// </summary>
        UpdateFont = 59
        ,
        /// <summary>
        /// 文字列の色の更新
        /// </summary>
        UpdateColor = 60
        ,
        /// <summary>
        /// 軸のラベルの更新
        /// </summary>
        UpdateAxisLabel = 61
        ,
        /// <summary>
        /// 軸ラベルスタイルの更新
        /// </summary>
        UpdateAxisLabelStyle = 62
        ,
        /// <summary>
        /// キャプション文字列の更新
        /// </summary>
        UpdateCaption = 63 
        ,
        /// <summary>
        /// キャプション描画位置の更新
        /// </summary>
        UpdateCaptionPosition = 64
        ,
        /// <summary>
        /// グラフの背景色を設定する
        /// </summary>
        UpdateBackGround = 65
        ,
        /// <summary>
        /// 拡大率にかかわらず、固定して表示するエリアの大きさを更新する
        /// </summary>
        UpdateViewRectangle = 66
        ,
        /// <summary>
        /// 通常に用いるペンの更新
        /// </summary>
        UpdatePen = 67
        ,
        /// <summary>
        /// 縦横のスケール線用のペンの更新
        /// </summary>
        UpdateScaleLinePen = 68
        ,
        /// <summary>
        /// 縦横のスケール交点線のペンの更新
        /// </summary>
        UpdateScaleIntersectionLinePen = 69
        ,
        /// <summary>
        /// 横スケールのサブ目盛の描画に使用するペンの更新
        /// </summary>
        UpdateSubScaleLinePen = 70
        ,
        /// <summary>
        /// Enabled時のペンの更新
        /// </summary>
        UpdateEnabledLinePen = 71
        ,
        /// <summary>
        /// Unenabled時のペンの更新
        /// </summary>
        UpdateUnenabledLinePen = 72
        ,
        /// <summary>
        /// Enabled時の段中線に使用するペンの更新
        /// </summary>
        UpdateEnabledCircleLinePen = 73
        ,
        /// <summary>
        /// Unenabled時の段中線に使用するペンの更新
        /// </summary>
        UpdateUnenabledCircleLinePen = 74
        ,
        /// <summary>
        /// 有効化状態の更新
        /// </summary>
        UpdateEnabled = 75
        ,
        /// <summary>
        /// 参照データ用キーの更新
        /// </summary>
        UpdateDataKey = 76
        ,
        /// <summary>
        /// キーの更新
        /// </summary>
        UpdateKey = 77
        ,
        /// <summary>
        /// Matrixの更新
        /// </summary>
        UpdateMatrix = 78
        ,
        /// <summary>
        /// 交点の登録情報の更新
        /// </summary>
        UpdateIntersectionItem = 79
        ,
        /// <summary>
        /// 描画位置の更新
        /// </summary>
        UpdateLocation = 80
        ,
        /// <summary>
        /// 背景色の更新
        /// </summary>
        UpdateBackBrush = 81
        ,
        /// <summary>
        /// 前景色の更新
        /// </summary>
        UpdateForeBrush = 82
        ,
        /// <summary>
        /// 値の型種別の更新
        /// </summary>
        UpdateValueType = 83
        ,
        /// <summary>
        /// 値の更新
        /// </summary>
        UpdateValue = 84
        ,
        /// <summary>
        /// 文字列書式の更新
        /// </summary>
        UpdateStringFormat = 85
        ,
        /// <summary>
        /// 列情報の更新
        /// </summary>
        UpdateColumnItem = 86
        ,
        /// <summary>
        /// 行情報の更新
        /// </summary>
        UpdateRowItem = 87
        ,
        /// <summary>
        /// 読み取り専用フラグの更新
        /// </summary>
        UpdateReadOnly = 88
        ,
        /// <summary>
        /// サイズの更新
        /// </summary>
        UpdateSize = 89
        ,
        /// <summary>
        /// アイテム表示・非表示値の更新
        /// </summary>
        UpdateItemVisible = 90
        ,
        /// <summary>
        /// 背景表示方式の更新
        /// </summary>
        UpdateBackgroundStyle = 91
        ,
        /// <summary>
        /// 表示イメージの更新
        /// </summary>
        UpdateImage = 92
        ,
        /// <summary>
        /// ソート方法の更新
        /// </summary>
        UpdateSortStyle = 93
        ,
        /// <summary>
        /// 列表示フラグの更新
        /// </summary>
        UpdateColumnVisible = 94
        ,
        /// <summary>
        /// 行表示フラグの更新
        /// </summary>
        UpdateRowVisible = 95
        ,
        /// <summary>
        /// リサイズ方式の更新
        /// </summary>
        UpdateResizeStyle = 96
        ,
        /// <summary>
        /// Gridの初期化完了のイベント
        /// </summary>
        InitializedCustomGrid = 97
        ,
        /// <summary>
        /// 描画対象化フラグの更新
        /// </summary>
        UpdateSelect = 98
        ,
        /// <summary>
        /// 移動・リサイズ可能化フラグの更新
        /// </summary>
        UpdateSelectProperty = 99
        ,
        /// <summary>
        /// <see cref="Control"/>のプロパティの更新
        /// </summary>
        UpdateProperty = 100
        ,
        /// <summary>
        /// 描画状態の更新
        /// </summary>
        UpdateEnable = 101
        ,
        /// <summary>
        /// 表示スタイルの更新
        /// </summary>
        UpdateViewStyle = 102
        ,
        /// <summary>
        /// アスペクト比の為の拡大係数
        /// </summary>
        UpdateAspectRation = 103
        ,
        /// <summary>
        /// 画像透過率
        /// </summary>
        UpdateAlpha = 104
        ,
        /// <summary>
        /// 色パレットの更新
        /// </summary>
        UpdateColorPallet = 105
        ,
        /// <summary>
        /// 色パレットの最小値
        /// </summary>
        UpdateMinimumValueOfColorPallet = 106
        ,
        /// <summary>
        /// 色パレットの最大値
        /// </summary>
        UpdateMaximumValueOfColorPallet = 107
        ,
        /// <summary>
        /// <see cref="JalderiaImage.Viewer"/>の更新
        /// </summary>
        UpdateViewer = 108
        ,
        /// <summary>
        /// <see cref="JalderiaImage.Viewer"/>の拡大率の更新
        /// </summary>
        UpdateZoomRate = 109
        ,
        /// <summary>
        /// Mouseの位置から色を取得する
        /// </summary>
        GetInformation = 110
        ,
        /// <summary>
        /// 一行ずつの描画を行うかどうか
        /// </summary>
        UpdateMultiLine = 111
        ,
        /// <summary>
        /// 拡大率の更新
        /// <see cref="JalderiaImage.Viewer"/>の拡大率の更新
        /// </summary>
        UpdateZoomWheelRate = 112
        ,
        /// <summary>
        /// LineDrawerで使う描画線のペンを更新する
        /// </summary>
        UpdateLineDrawerPen = 113
        ,
        /// <summary>
        /// LineDrawerで使う描画中の線のペンを更新する
        /// </summary>
        UpdateLineDrawerDrawingPen = 114
        ,
        /// <summary>
        /// LineDrawerで使う線の描画方法を更新する
        /// </summary>
        UpdateLineDrawerDrawLineStyle = 115
        ,
        /// <summary>
        /// LineDrawerで使う拡大縮小の方法を更新する
        /// </summary>
        UpdateLineDrawerZoomWheelStyle = 116
    }
}
