/*
 * Builds the grid. The parameterless constructor creates the scroll bars, turns on repaint on
 * resize, applies default visibility and resize style, creates the event manager and six workers,
 * and registers three built-in overlays. The sized constructor then has the workers build the
 * intersection, columns, rows, items and line pens, and raises InitializedCustomGrid with both
 * counts.
 */
using System.Windows.Forms;
using SoldeMex.JalderiaLibrary;


namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// フレームワーク関係クラス
    /// </summary>
    public partial class JalderiaGrid
    {
        //======================================================constructer, destracter=============================================================
        /// <summary>
        /// 初期化する
        /// </summary>
        public JalderiaGrid()
        {
            //イニシャライザーを実行する
            InitializeComponent();
            // Runs after InitializeComponent, so the scroll bars already exist when the style is
            // set.
            InitializeStyle();
            InitializeWorker();
            // Overlays are added after InitializeWorker, so the workers already exist when each
            // overlay's SetUp receives the grid.
            InitializeEvent();
        }

        /// <summary>
        /// 指定したサイズで初期化する
        /// </summary>
        /// <param name="columns">縦列アイテムの数を指定する</param>
        /// <param name="rows">横列アイテムの数を指定する</param>
        public JalderiaGrid(int columns, int rows) : this()
        {
            // The chained this() has already built the workers, which this call needs.
            this.InitializeMember(columns, rows);
        }


        //======================================================initialize=============================================================
        /// <summary>
        /// 外見を初期化する
        /// </summary>
        private void InitializeStyle()
        {
            // ResizeRedraw makes every size change invalidate the whole control, so the grid
            // repaints when it is resized.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// ワーカークラスを初期化する
        /// </summary>
        private void InitializeWorker()
        {
            // These setters raise update events before the event manager and the workers are
            // created.
            this.ColumnVisible = Default.ColumnVisible;
            this.RowVisible = Default.RowVisible;
            this.ResizeStyle = Default.ResizeStyle;
            this._EventManager = new EventManager(this);
            this._DrawWorker = new DrawWorker(this);
            this._IntersectionItemWorker = new IntersectionItemWorker(this);
            this._ColumnItemWorker = new ColumnItemWorker(this);
            this._RowItemWorker = new RowItemWorker(this);
            this._ItemWorker = new ItemWorker(this);
            this._LinePensWorker = new LinePensWorker(this);
        }

        /// <summary>
        /// イベントを初期化する
        /// </summary>
        private void InitializeEvent()
        {
            // The keys must be distinct, because AddOverlay throws on a repeated key.
            AddOverlay(new EditValue("EditValue"));
            AddOverlay(new ResizeColumn("ResizeColumn"));
            AddOverlay(new ResizeRow("ResizeRow"));
        }

        /// <summary>
        /// メンバ変数を初期化する
        /// </summary>
        /// <param name="columns">縦列アイテムの数を指定する</param>
        /// <param name="rows">横列アイテムの数を指定する</param>
        private void InitializeMember(int columns, int rows)
        {
            //各ワーカーにメンバを作成してもらう
            this.IntersectionItemWorker.CreateIntersection();
            // Columns and rows are created before the items, and the line pens come last.
            this.ColumnItemWorker.CreateColumn(columns);
            this.RowItemWorker.CreateRow(rows);
            this.ItemWorker.CreateItem();
            this.LinePensWorker.CreateLinePens();

            // The array overload of ThrowEvent is chosen here, so handlers receive { columns, rows
            // } and not a nested array.
            this.ThrowEvent(EventID.InitializedCustomGrid, new object[] { columns, rows });
        }
    }
}
