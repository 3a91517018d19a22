/*
 * Runs a window that shows height images in 3D. The viewer control is created on the first idle
 * tick after load. A background worker reads text commands from standard input into a CommandQueue
 * and executes them. Toolbar, combo box and drag-and-drop actions change the shared
 * HeightImageData singleton and then redraw. Every redraw goes through Update3DViewerSync, which
 * uses the _bDrawing flag and a lock so only one draw runs at a time; requests that arrive
 * mid-draw collapse into one follow-up asynchronous draw. In FILE_OPEN_MODE a toolbar and status
 * strip let the user step through a folder's images, and each step builds an "OpenMultiFile:"
 * command for the same queue.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using HeightImageViewer.Model;
using System.Collections.Generic;
using System.Threading;
using Keyence.V3D.Interop;
using System.Globalization;
using System.Reflection;
using System.Data;
using Plugin;

namespace HeightImageViewer
{
    public partial class MainForm : FormBase
    {
        /// <summary>
        /// In the code below only FILE_OPEN_MODE is ever tested. The other two modes both hide the
        /// toolbar and status strip, reject drag-and-drop and skip saving the folder path.
        /// </summary>
        public enum ViewMode { DEFALUT_MODE, VIEW_ONLY_MODE, FILE_OPEN_MODE }

        /// <summary>
        /// Milliseconds the input worker sleeps after every pass of its loop, whether or not it did
        /// any work.
        /// </summary>
        private const int INPUT_READ_SLEEP_TIME = 200;
        /// <summary>
        /// Key combination that ProcessDialogKey turns into a clipboard capture of the viewer
        /// panel.
        /// </summary>
        private const Keys KEYS_FOR_SCREEN_CAPTURE = Keys.C | Keys.Control;
        private const int SRCCOPY = 0xCC0020;
        /// <summary>
        /// Win32 call that paints a window into a device context. It is called with flags 0, so the
        /// whole window is drawn into the capture bitmap.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool PrintWindow(IntPtr hwnd, IntPtr hDC, uint nFlags);

        /// <summary>
        /// These are static so the input worker thread can read them; the constructor sets them and
        /// bgWorkerInputRead_DoWork applies them to its own thread culture.
        /// </summary>
        private static string _localeName = string.Empty;
        private static string _localeUIName = string.Empty;

        private bool _isZeroSettingVisible;
        /// <summary>
        /// Shows or hides the display-target selector. When shown, the current selection is mapped
        /// to display limits; when hidden, both limits are cleared, so a hidden selector never
        /// leaves a limit in effect.
        /// </summary>
        public bool IsZeroSettingVisible
        {
            get
            {
                return _isZeroSettingVisible;
            }
            set
            {
                _isZeroSettingVisible = value;
                lblTargetSelect.Visible = value;
                cboTargetSelection.Visible = value;
                cboTargetSelection.Enabled = value;
                if (value)
                {
                    // This mapping must match cboTargetSelection_SelectedIndexChanged. If
                    // SelectedIndex is -1 or any other value, the limits are left unchanged.
                    switch (cboTargetSelection.SelectedIndex)
                    {
                        case 0: // 凹凸部
                            HeightImageData.GetInstance().UpperDisplayLimit = null;
                            HeightImageData.GetInstance().LowerDisplayLimit = null;
                            break;
                        case 1: // 凸部
                            // Index 1 keeps no upper limit and clamps the lower limit to 0.0;
                            // index 2 does the opposite.
                            HeightImageData.GetInstance().UpperDisplayLimit = null;
                            HeightImageData.GetInstance().LowerDisplayLimit = 0.0f;
                            break;
                        case 2: // 凹部
                            HeightImageData.GetInstance().UpperDisplayLimit = 0.0f;
                            HeightImageData.GetInstance().LowerDisplayLimit = null;
                            break;
                    }
                }
                else
                {
                    HeightImageData.GetInstance().UpperDisplayLimit = null;
                    HeightImageData.GetInstance().LowerDisplayLimit = null;
                }
            }
        }

        /// <summary>
        /// Fixed when the form is constructed. It decides in MainForm_Load whether the
        /// file-browsing toolbar and status strip are set up or hidden.
        /// </summary>
        private HeightImageViewer.MainForm.ViewMode _viewMode = ViewMode.DEFALUT_MODE;

        /// <summary>
        /// Index of the palette last applied to HeightImageData.
        /// cboColorPalette_SelectedIndexChanged compares against it to skip redundant redraws.
        /// </summary>
        private int _currentColorPalette;
        /// <summary>
        /// Stays null until Application_Idle runs. Code that may run earlier, such as
        /// UpdateViewerInnerControlSize, checks for null first.
        /// </summary>
        private V3D_Library.ThreeDViewer _IAx3dViewer = null;
        /// <summary>
        /// True while a draw is in progress. It is checked outside the lock so a competing request
        /// returns at once. MainForm_FormClosing also sets it so that no draw starts during
        /// shutdown.
        /// </summary>
        private bool _bDrawing = false;
        /// <summary>
        /// Set when a redraw was requested during a draw. The running draw then schedules exactly
        /// one more asynchronous redraw, however many requests arrived.
        /// </summary>
        private bool _bUpdateSuspend = false;
        /// <summary>
        /// Read from settings on every access. It is passed both to BitmapReader at load and to
        /// every Update3DViewer call.
        /// </summary>
        public int ThinRate
        {
            get { return Properties.Settings.Default.ThinRate; }
        }

        private string _heightImagefolderPath;

        public int CurrentColorPalette
        {
            get { return _currentColorPalette; }
            // Setting this only changes the combo box selection; _currentColorPalette is updated
            // later by the SelectedIndexChanged handler.
            set { this.cboColorPalette.SelectedIndex = value; }
        }

        /// <summary>
        /// These five resource IDs line up by index with _colorPaletteListName, with the five rows
        /// built in MainForm_Load and with H2CPaletteType values 0 to 4.
        /// </summary>
        private string[] _colorPaletteListID = new string[] { "ID_COLOR_PALETTE_RAINBOW1", "ID_COLOR_PALETTE_RAINBOW2", "ID_COLOR_PALETTE_CYAN", "ID_COLOR_PALETTE_MAGENTA", "ID_COLOR_PALETTE_YELLOW" };
        /// <summary>
        /// Filled by initializeColorPaletteList; an entry stays an empty string if its resource is
        /// missing.
        /// </summary>
        private string[] _colorPaletteListName = new string[] { "", "", "", "", "" };

        /// <summary>
        /// Index order must match the cases 0, 1 and 2 in IsZeroSettingVisible and
        /// cboTargetSelection_SelectedIndexChanged.
        /// </summary>
        private String[] _displayTargetListID = new string[] { "ID_DISPLAY_ALL", "ID_DISPLAY_CONVEX_PARTS", "ID_DISPLAY_CONCAVE_PARTS" };
        private string[] _displayTargetListName = new string[] { "", "", "" };

        /// <summary>
        /// Assigned to the viewer's MAX_SIZE in Application_Idle.
        /// </summary>
        private readonly Size HEIGHTIMAGEVIEWER_MAX_SIZE = new Size(2048, 4096);

        #region "CommandQueue"
        /// <summary>
        /// Shared between the UI thread and the input worker. Every Enqueue in the code below runs
        /// under a lock on this object, while the worker's own Exec call does not.
        /// </summary>
        private CommandQueue _commandQueue = new CommandQueue();
        #endregion

        #region "一覧ファイル"
        /// <summary>
        /// Holds the image files found in the selected folder and the current position used by the
        /// Prev and Next buttons.
        /// </summary>
        private CaptureImageList _imageList = new CaptureImageList();
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the locale names in the static fields before InitializeComponent, so the worker
        /// thread sees them once it starts.
        /// </summary>
        public MainForm(ViewMode viewMode, string locale, string localeUI)
        {
            this._viewMode = viewMode;
            _localeName = locale;
            _localeUIName = localeUI;
            InitializeComponent();

            // Swaps the Tag IDs of the mono-image status label and the blend label to their
            // contrast variants. This must happen after InitializeComponent, which sets the
            // default tags.
            if (Properties.Settings.Default.IsWordContrast)
            {
                this.statusStripLblMonoImage.Tag = "ID_IMAGE_CONTRAST";
                this.label1.Tag = "ID_HEIGHT_TO_CONTRAST";
            }
        }

        #region 初期化(Initialize)
        /// <summary>
        /// Fills both combo boxes with localized names and prepares the window. MainForm_Load
        /// builds its palette table from _colorPaletteListName, so without this call the palette
        /// names stay empty strings.
        /// </summary>
        public void Init()
        {
            this.initializeColorPaletteList();
            this.cboColorPalette.Items.AddRange(_colorPaletteListName);

            this.initializeDisplayTargetList();
            this.cboTargetSelection.Items.AddRange(_displayTargetListName);

            // Lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            this.makeIconTransparent();

            this.Text = this.GetConvertedMultiLangString("ID_3DVIEWER");

            // Hides the gray-image blend controls when Program.IsMonoImageEnable is false.
            this.HideGrayControl();
        }

        /// <summary>
        /// モノクロ画像関連を非表示にする
        /// </summary>
        private void HideGrayControl()
        {
            // モノクロ（輝度）画像対応なら終了
            if (Program.IsMonoImageEnable)
            {
                return;
            }

            // モノクロ画像非対応機種なら、コントロールを非表示にする
            List<Control> controllist = new List<Control>();
            controllist.Add(this.label1);
            controllist.Add(this.lblBrendValue);
            controllist.Add(this.btnBrendGrayMinusButton);
            controllist.Add(this.btnBrendGrayPlusButton);
            controllist.Add(this.trackBarGrayHeight);

            foreach (Control ctrl in controllist)
            {
                ctrl.Visible = false;
            }

            this.statusStripLblMonoImage.Visible = false;
        }

        /// <summary>
        /// Looks up each ID as a non-public static property on the generated Properties.Resources
        /// class through reflection. This is how an ID string becomes a localized name.
        /// </summary>
        private void initializeColorPaletteList()
        {
            for (int i = 0; i < _colorPaletteListID.Length; i++)
            {
                string id = _colorPaletteListID[i];
                Type rcType = typeof(Properties.Resources);
                // If the property is missing or its value is not a string, that slot keeps its
                // empty default instead of throwing an exception.
                PropertyInfo property = rcType.GetProperty(id, BindingFlags.NonPublic | BindingFlags.Static);
                if (property != null)
                {
                    string name = property.GetValue(null, null) as string;
                    if (name != null)
                    {
                        _colorPaletteListName[i] = name;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same reflection lookup as initializeColorPaletteList, this time for the
        /// display-target names.
        /// </summary>
        private void initializeDisplayTargetList()
        {
            for (int i = 0; i < _displayTargetListID.Length; i++)
            {
                string id = _displayTargetListID[i];
                Type rcType = typeof(Properties.Resources);
                PropertyInfo property = rcType.GetProperty(id, BindingFlags.NonPublic | BindingFlags.Static);
                if (property != null)
                {
                    string name = property.GetValue(null, null) as string;
                    if (name != null)
                    {
                        _displayTargetListName[i] = name;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the three mouse guide bitmaps from embedded resources and makes magenta pixels
        /// transparent before giving them to the picture boxes.
        /// </summary>
        private void makeIconTransparent()
        {
            // 透過色にする
            System.Reflection.Assembly myassem = System.Reflection.Assembly.GetExecutingAssembly();
            Bitmap icon1 = new Bitmap(myassem.GetManifestResourceStream("HeightImageViewer.res.3DViewerGuideMouseL.bmp"));
            icon1.MakeTransparent(Color.Magenta);
            this.pbxMouseLButton.Image = icon1;

            Bitmap icon2 = new Bitmap(myassem.GetManifestResourceStream("HeightImageViewer.res.3DViewerGuideMouseW.bmp"));
            icon2.MakeTransparent(Color.Magenta);
            this.pbxMouseWButton.Image = icon2;

            Bitmap icon3 = new Bitmap(myassem.GetManifestResourceStream("HeightImageViewer.res.3DViewerGuideMouseR.bmp"));
            icon3.MakeTransparent(Color.Magenta);
            this.pbxMouseRButton.Image = icon3;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Prepares data binding, the palette table and the display-target selector. The 3D viewer
        /// itself is created later in Application_Idle.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            ImageData.InitDataManager();

            // 3Dビュー用画像データに、間引き状態を反映する
            BitmapReader.Instance.ThinRate = this.ThinRate;

            // Defers creating the viewer until the message loop first goes idle, after the form
            // has been shown.
            Application.Idle += Application_Idle;

            // Binds a list instance: a BindingSource given the type alone makes no list under Mono.
            this.cameraListBindingSource.DataSource = new CameraList();
            // The queue needs the binding source before the empty-image command runs. Setting
            // DataSource to an instance replaces the type set in the designer.
            this._commandQueue.CameraListSource = this.cameraListBindingSource;
            this._commandQueue.ExecSetEmptyImageCommmand();
            // 必ず画面最前面で表示する
            this.cb_TopMostSelect.Checked = true;
            this.cb_TopMostSelect.Focus();

            ///////カラーパレット関連
            DataTable table = new DataTable();
            // Each row pairs a palette enum value with its display name, so SelectedIndex N
            // corresponds to H2CPaletteType N.
            table.Columns.Add("paletteType", typeof(HeightColorTable.H2CPaletteType));
            table.Columns.Add("typeName", typeof(string));
            for(int i = 0; i<5;++i)
            {
                table.Rows.Add((HeightColorTable.H2CPaletteType)i, _colorPaletteListName[i]);
            }

            this.cboColorPalette.ComboBox.DataSource = table;
            this.cboColorPalette.ComboBox.ValueMember = "paletteType";
            this.cboColorPalette.ComboBox.DisplayMember = "typeName";
            // _currentColorPalette is already 0, so the change handler returns early here without
            // redrawing.
            this.cboColorPalette.SelectedIndex = 0;
            //////////////////////

            this.cboTargetSelection.SelectedIndex = 0;
            // Subscribed only after SelectedIndex is set to 0, so the initial selection does not
            // run the handler or its OpenBackupImage command.
            this.cboTargetSelection.SelectedIndexChanged += this.cboTargetSelection_SelectedIndexChanged;
            this.cboTargetSelection.Visible = false;
            this.cboTargetSelection.Enabled = false;
            this.lblTargetSelect.Visible = false;

            //非表示に修正
            this.lblRangeLow.Visible = false;
            this.lblRangeHigh.Visible = false;

            if (_viewMode == ViewMode.FILE_OPEN_MODE)
            {
                // 高さ画像フォルダパスを前回保存から取得して表示します。
                this._heightImagefolderPath = Properties.Settings.Default["HeightImageFolderPath"] as string;
                // Passing false uses the saved path as stored, without normalizing it through
                // getFormedFilePath.
                this.updateImageFolders(false, this._heightImagefolderPath);

                // Moves the viewer panel below the toolbar and shrinks the split container by the
                // height of both strips.
                this.splitContainer1.Panel1.Top += this.toolStrip1.Height;
                this.splitContainer1.Height -= this.toolStrip1.Height + this.statusStrip1.Height;
                // ステータスストリップ、ツールストリップの文言を書き換え
                FormBase.ConvMultiLangTextToToolStrip(this.statusStrip1);
                FormBase.ConvMultiLangTextToToolStrip(this.toolStrip1);
                // Raises the minimum width to 765 and keeps the designer's minimum height.
                this.MinimumSize = new Size(765, this.MinimumSize.Height);
                // ツールストリップのアイテムにツールチップを表示する
                foreach (ToolStripItem item in this.toolStrip1.Items)
                {
                    // Each item's (already localized) text doubles as its tooltip; this matters
                    // for image-only buttons.
                    item.ToolTipText = item.Text;
                }
                statusStrip1.Renderer = new TrimmingRenderer();
                // Items 1 and 3 are the read-only path text boxes. AutoSize is turned off so the
                // widths set by ResizeStatusStrip are kept.
                statusStrip1.Items[1].AutoSize = false;
                statusStrip1.Items[3].AutoSize = false;
                this.ResizeStatusStrip();
            }
            else
            {
                this.toolStrip1.Hide();
                this.statusStrip1.Hide();
            }
        }

        /// <summary>
        /// ウィンドウサイズ変更時に、ステータスストリップも変更する
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            this.ResizeStatusStrip();
            this.UpdateViewerInnerControlSize();
        }

        /// <summary>
        /// ステータスストリップをウィンドウサイズに合わせて変更する
        /// </summary>
        private void ResizeStatusStrip()
        {
            // Worked example: a window 1000 wide with mono images enabled gives width 475. Each
            // path box then gets 475 minus its caption's width minus 10.
            int width = this.Width - 50; // 両端、左右分割線、ウィンドウサイズ変更ボタン用に余分に幅をとっておきます。
            if (Program.IsMonoImageEnable)
            {
                width = width / 2;
            }
            // This runs even when the status strip is hidden, because MainForm_Resize calls it in
            // every mode.
            statusStrip1.Items["toolStripStatusLabel2"].Width = width - statusStrip1.Items[0].Width - 10;
            if (Program.IsMonoImageEnable)
            {
                statusStrip1.Items["toolStripStatusLabel4"].Width = width - statusStrip1.Items[2].Width - 10;
            }
        }

        /// <summary>
        /// Runs once: it unsubscribes first, then creates the viewer, wires it into the panel and
        /// the command queue, draws once and starts the input worker.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= Application_Idle;

            //------- get instance
            this._IAx3dViewer = V3D_Library.ThreeDViewer.GetThreeDViewer(ImageData.DataManagerName);
            // The error messages must be mapped before Initialize, so initialization failures show
            // localized text.
            this.SetErrorMap(this._IAx3dViewer.ErrorManager);

            this._IAx3dViewer.Initialize(0);
            this._IAx3dViewer.MAX_SIZE = this.HEIGHTIMAGEVIEWER_MAX_SIZE;
            this._IAx3dViewer.SetDataManager(ImageData.DataManager);
            this._IAx3dViewer.Control.Margin = new System.Windows.Forms.Padding(10);
            this._IAx3dViewer.Control.Dock = System.Windows.Forms.DockStyle.None;

            // 間引きは行わない
            this._IAx3dViewer.ThinOutInterval1 = 1;
            this._IAx3dViewer.ThinOutInterval2 = 1;

            // Applies the trackbar's current blend value to the new viewer, which did not exist
            // when the trackbar was set up.
            this.SetTransmittance();

            this.cboColorPalette.ToolTipText = this.GetConvertedMultiLangString("ID_COLOR_PALETTE");

            if (_viewMode == ViewMode.FILE_OPEN_MODE)
            {
                this._IAx3dViewer.HeightBarFontVisible = false;
            }
            splitContainer1.Panel1.Controls.Add(this._IAx3dViewer.Control);
            // Commands executed on the worker thread ask for a redraw through this event, which
            // goes through the asynchronous path.
            _commandQueue.OnRedraw += () => this.Update3DViewerAsync();
            _commandQueue.MainForm = this;

            // Resets the height range before the first draw so the range indicator and the viewer
            // start from the same state.
            HeightImageData.GetInstance().RangeAdjust( HeightImageData.RangeAdjustOperation.INITIALIZE );
            this.applyHeightRangeIndicator();

            this.Update3DViewerSync();

            // Started only after the viewer exists, because commands executed by the worker redraw
            // through it.
            this.bgWorkerInputRead.RunWorkerAsync();

            // Shrinking the form by one pixel and restoring it fires Resize twice. This runs
            // UpdateViewerInnerControlSize now that the viewer control exists; the earlier calls
            // returned because it was null.
            if (!FormWindowState.Minimized.Equals(WindowState))
            {
                int width, height;
                height = this.Size.Height;
                width = this.Size.Width;

                this.Size = new Size(width - 1, height - 1);
                this.Size = new Size(width, height);
            }
        }

        /// <summary>
        /// Maps each viewer error code to a localized resource string. Several codes share the same
        /// message.
        /// </summary>
        private void SetErrorMap(V3D_Library.ThreeDViewError errorMan)
        {
            errorMan.FatalErrorMessage = Properties.Resources.ID_FAILED_DISP_BY_ERROR;
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_DIRECT3D_INIT_FAILED, Properties.Resources.ID_ERROR_DIRECT3D_INIT_FAILED);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_NONSUPPORT_PIXELSHADER, Properties.Resources.ID_MONIOTR_3D_NOT_SUPPORT);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_NONSUPPORT_PIXELRESOLUTION, Properties.Resources.ID_MONIOTR_3D_NOT_SUPPORT);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.INSUFFICIENT_VIDEO_MEMORY, Properties.Resources.ID_COULDNOT_DISP_MEMORY);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_HEIGHTRANGE_INVALID, Properties.Resources.ID_COULDNOT_DISP_VIDEO_MEMORY);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_MESH_SETTING, Properties.Resources.ID_DIRECT3D_ERROR);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_TEXTURE_SETTING, Properties.Resources.ID_DIRECT3D_ERROR);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.ID_ERROR_HEIGHTSCALE_OVER, Properties.Resources.ID_DIRECT3D_ERROR);
            errorMan.SetMessage(V3D_Library.ThreeDViewError.ErrorMessageMap.UNKNOWN_ERROR, Properties.Resources.ID_FAILED_DISP_BY_ERROR);
        }
        #endregion

        #region フォームのイベント
        /// <summary>
        /// If a draw is running, the close is cancelled and the user must retry. Otherwise
        /// _bDrawing is set so every later redraw request only sets the suspend flag and returns.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._bDrawing)
            {
                e.Cancel = true;
                return;
            }
            this._bDrawing = true;
            // Only requests cancellation; the worker sees it at the top of its next loop pass.
            this.bgWorkerInputRead.CancelAsync();
            // フォルダパスの保存
            if (_viewMode == ViewMode.FILE_OPEN_MODE)
            {
                Properties.Settings.Default["HeightImageFolderPath"] = this._heightImagefolderPath;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// トラックバーの操作が終わった際の処理
        /// </summary>
        private void trackBarGrayHeight_Scroll(object sender, EventArgs e)
        {
            SetTransmittance();
        }

        /// <summary>
        /// Loads the files of the camera entry that became current into BitmapReader, then redraws
        /// asynchronously. Any exception is shown in a message box instead of escaping the event.
        /// </summary>
        private void cameraListBindingSource_PositionChanged(object sender, EventArgs e)
        {
            try
            {
                CameraInfo info = null;
                // Position is -1 when the list is empty; the method then returns without
                // redrawing.
                if (this.cameraListBindingSource.Position >= 0)
                {
                    info = this.cameraListBindingSource.Current as CameraInfo;
                }

                if (null == info)
                {
                    return;
                }

                BitmapReader reader = BitmapReader.Instance;
                // With a height image, the gray image is loaded if present and otherwise
                // explicitly emptied. Without a height image, only the gray path is used. If
                // neither exists, no file is loaded but the redraw still runs.
                if (info.HasHeightImage)
                {
                    reader.SelectHeightImageFile(info);
                    
                    if (info.HasGrayImage)
                    {
                        reader.SelectGrayImageFile(info);
                    }
                    else
                    {
                        reader.SetEmptyGrayImage();
                    }
                }
                else if (info.HasGrayImage)
                {
                    reader.SetGrayImageFileOnly(info.GrayImageFilePath);
                }
                this.Update3DViewerAsync();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Plugin.ExceptionUtility.GetMessageTitle());
            }
        }

        private void cb_TopMostSelect_CheckedChanged(object sender, EventArgs e)
        {
            this.TopMost = cb_TopMostSelect.Checked;
        }

        /// <summary>
        /// 変数textureAlpha1の値によってモノクロ画像の表示を反映させる
        /// </summary>
        private void SetTransmittance()
        {
            var value = trackBarGrayHeight.Value;
            var textureAlpha1 = (float)value / (float)trackBarGrayHeight.Maximum;
            this._IAx3dViewer.TextureAlpha1 = textureAlpha1;
            this._IAx3dViewer.TextureAlpha2 = textureAlpha1;

            // 表示値変更
            this.lblBrendValue.Text = (textureAlpha1 * 100).ToString() + "%";
        }
        #endregion

        #region BackgroundWorkers' events
        /// <summary>
        /// Runs for the lifetime of the form on a worker thread. Each pass either executes queued
        /// commands or reads available input lines into the queue, then sleeps
        /// INPUT_READ_SLEEP_TIME.
        /// </summary>
        private void bgWorkerInputRead_DoWork(object sender, DoWorkEventArgs e)
        {
            // このメソッド内のみスレッドカルチャーを指定値に変更する。(System.UnauthorizedAccessException対策)
            if (!string.IsNullOrEmpty(_localeName))
            {
                CultureInfo ci = CultureInfo.GetCultureInfo(_localeName);
                Thread.CurrentThread.CurrentCulture = ci;
            }

            if (!string.IsNullOrEmpty(_localeUIName))
            {
                CultureInfo ci = CultureInfo.GetCultureInfo(_localeUIName);
                Thread.CurrentThread.CurrentUICulture = ci;                
            }

            while (true)
            {
                // Cancellation is checked only here, so a pass that is blocked reading input
                // delays shutdown until the read returns.
                if (this.bgWorkerInputRead.CancellationPending)
                {
                    e.Result = true;
                    return;
                }

                try
                {
                    // Queued commands are executed before any more input is read.
                    if (0 < _commandQueue.Count)
                    {
                        _commandQueue.Exec();
                    }
                    else
                    {
                        string line = null;
                        do
                        {
                            // Empty lines are dropped; only non-empty lines become commands.
                            line = Console.In.ReadLine();
                            if (!string.IsNullOrEmpty(line))
                            {
                                // Takes the same lock that UI handlers use when they enqueue.
                                lock (_commandQueue)
                                {
                                    _commandQueue.Enqueue(line);
                                }
                            }
                        } while (-1 != Console.In.Peek()); // パイプから標準入力しているため、最後の文字にくるまで最後の改行を出力しないようにしています。強制的に停止したい場合は、シグナルハンドラーで強制終了してください。
                    }

                }
                catch (Exception ex)
                {
                    // Builds the error box as a delegate and marshals it to the UI thread with
                    // Invoke, since this loop runs off the UI thread. After the box is closed, the
                    // loop continues.
                    MethodInvoker showException = () => MessageBox.Show(this, ex.Message, ExceptionUtility.GetMessageTitle());
                    if (this.InvokeRequired)
                    {
                        this.Invoke(showException);
                    }
                    else
                    {
                        showException();
                    }
                }

                Thread.Sleep(INPUT_READ_SLEEP_TIME);
            }
        }
        #endregion

        #region "再描画"
        /// <summary>
        /// Runs Update3DViewerSync on a thread-pool thread through the delegate's BeginInvoke. The
        /// callback calls EndInvoke on the same delegate, passed as the state object, to complete
        /// the call.
        /// </summary>
        private void Update3DViewerAsync()
        {
            MethodInvoker action = () => this.Update3DViewerSync();
            action.BeginInvoke(
                result =>
                {
                    MethodInvoker act = (MethodInvoker)result.AsyncState;
                    act.EndInvoke(result);
                }, action);

        }
            
        /// <summary>
        /// If a draw is already under way, it only marks a pending request and returns. Otherwise
        /// it draws under lock(this), so draws never overlap.
        /// </summary>
        private void Update3DViewerSync()
        {
            if (this._bDrawing)
            {
                this._bUpdateSuspend = true;
                return;
            }

            lock (this)
            {
                try
                {
                    this._bDrawing = true;
                    this.Update3DViewerImpl();

                    // Requests that arrived during this draw are served by one extra asynchronous
                    // draw, started before _bDrawing is cleared.
                    if (this._bUpdateSuspend)
                    {
                        this._bUpdateSuspend = false;
                        this.Update3DViewerAsync();
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception from the viewer does not leave every
                    // later redraw suspended.
                    this._bDrawing = false;
                }
            }
        }

        /// <summary>
        /// The viewer's Update3DViewer receives the current ThinRate on every draw.
        /// </summary>
        private void Update3DViewerImpl()
        {
            this._IAx3dViewer.Update3DViewer(this.ThinRate);
            this.updateRangeValueText();
        }

        private void updateRangeValueText()
        {
        }
        #endregion

        private void bgWorkerInputRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void btnBrendGrayMinusButton_Click(object sender, EventArgs e)
        {
            // Clamps at Minimum and Maximum. Setting Value fires ValueChanged, which calls
            // SetTransmittance, so these buttons need no further code.
            trackBarGrayHeight.Value = Math.Max(trackBarGrayHeight.Value - 1, trackBarGrayHeight.Minimum);
        }

        private void btnBrendGrayPlusButton_Click(object sender, EventArgs e)
        {
            trackBarGrayHeight.Value = Math.Min(trackBarGrayHeight.Value + 1, trackBarGrayHeight.Maximum);
        }

        private void trackBarGrayHeight_ValueChanged(object sender, EventArgs e)
        {
            SetTransmittance();
        }

        private void btnPosReset_Click(object sender, EventArgs e)
        {
            this._IAx3dViewer.ResetPosition1();
        }

        /// <summary>
        /// Leaves keys to the default handling while a path box has focus, so normal text keys work
        /// there. Otherwise Ctrl+C copies the viewer panel to the clipboard and reports the key as
        /// handled.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            bool isFocused = toolStripStatusLabel2.Focused;
            if (Program.IsMonoImageEnable)
            {
                isFocused |= toolStripStatusLabel4.Focused;
            }
            if (isFocused)
            {
                return base.ProcessDialogKey(keyData);
            }
            if (KEYS_FOR_SCREEN_CAPTURE == keyData)
            {
                Control control = this.splitContainer1.Panel1;
                int width = control.Width;
                int height = control.Height;
                using (Bitmap bitmap = new Bitmap(control.Width, control.Height))
                {
                    using (Graphics graphic = Graphics.FromImage(bitmap))
                    {
                        // The viewer's paint-drawing flag is forced on for the capture so
                        // PrintWindow gets a rendered image, and the finally block restores the
                        // earlier value.
                        bool enableDrawing = this._IAx3dViewer.EnableDrawingOnPaint;
                        try
                        {
                            this._IAx3dViewer.EnableDrawingOnPaint = true;
                            IntPtr hDC = graphic.GetHdc();
                            PrintWindow(control.Handle, hDC, 0);
                            graphic.ReleaseHdc(hDC);

                            // When the strips are visible, the panel extends under them. Worked
                            // example: with an 800x600 panel, toolbar 25 and status 22, the copied
                            // area is (0, 25, 800, 553).
                            if (this.statusStrip1.Visible)
                            {
                                height -= this.toolStrip1.Height + this.statusStrip1.Height;
                                using (Bitmap properClientBitmap = bitmap.Clone(new Rectangle(0, this.toolStrip1.Height, width, height), bitmap.PixelFormat))
                                {
                                    // This call copies bitmap to Clipboard only.
                                    Clipboard.SetImage(properClientBitmap);
                                }
                            }
                            else
                            {
                                Clipboard.SetImage(bitmap);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            this._IAx3dViewer.EnableDrawingOnPaint = enableDrawing;
                        }
                    }
                }
                return true;
            }
            else
            {
                return base.ProcessDialogKey(keyData);
            }
        }

        /// <summary>
        /// MovePrev and MoveNext return false when the list cannot move; nothing is opened then.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            bool touch = _imageList.MovePrev();
            if (!touch)
            {
                return;
            }

            this.openMultiFileByIndex();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            bool touch = _imageList.MoveNext();
            if (!touch)
            {
                return;
            }
            this.openMultiFileByIndex();
        }

        /// <summary>
        /// Opens the current list entry. It checks that the height file can be opened, shows both
        /// paths in the status boxes, and queues an "OpenMultiFile:" command. The range indicator
        /// is refreshed afterwards.
        /// </summary>
        private void openMultiFileByIndex()
        {
            // 必須情報が挿入されていないなら、空のイベントを発行
            bool existContrast = false;

            string height = this._imageList.GetImagePath(ImageType.Height);
            try
            {
                this.toolStripStatusLabel2.Text = height;
                this.toolStripStatusLabel2.Select(this.toolStripStatusLabel2.Text.Length, 0);

                // The open-and-close only checks that the file is readable. If it is not, the
                // viewer is set to an empty image and no command is queued.
                using (FileStream stream = File.OpenRead(height))
                {
                    stream.Close();
                }
            }
            catch (Exception)
            {
                this._commandQueue.ExecSetEmptyImageCommmand();
                return;
            }

            string contrast = string.Empty;
            // A contrast file that cannot be opened leaves existContrast false, so it is shown in
            // the status box but left out of the command.
            if (Program.IsMonoImageEnable)
            {
                contrast = this._imageList.GetImagePath(ImageType.Contrast);
                this.toolStripStatusLabel4.Text = contrast;
                this.toolStripStatusLabel4.Select(this.toolStripStatusLabel4.Text.Length, 0);
                try
                {
                    using (FileStream stream = File.OpenRead(contrast))
                    {
                        stream.Close();
                    }
                    existContrast = true;
                }
                catch (Exception)
                {

                }
            }

            // Worked example: height "C:/a/h.bmp" and a readable gray file "C:\a\g.bmp" give
            // "OpenMultiFile:Height:C:\a\h.bmp/Gray:C:\a\g.bmp/ViewType:1:0:0/".
            StringBuilder commandText = new StringBuilder("OpenMultiFile:");
            if (!height.Equals(string.Empty))
            {
                commandText.Append("Height:");
                // Items of the command are split on '/', so a path goes in with backslashes only.
                commandText.Append(height.Replace('/', '\\'));
                commandText.Append("/");
            }
            if (Program.IsMonoImageEnable && !contrast.Equals(string.Empty))
            {
                if (existContrast)
                {
                    commandText.Append("Gray:");
                    commandText.Append(contrast.Replace('/', '\\'));
                    commandText.Append("/");
                }
            }
            // 画像切り替え時は必ず上面を表示させる
            commandText.Append("ViewType:1:0:0/");
            // 画像切り替え時は高さ表示のみ表示させる
            commandText.Append("");
            // The worker thread executes the command later; the redraw and the indicator update
            // below run immediately on the UI thread.
            this._commandQueue.Enqueue(commandText.ToString());
            this.Update3DViewerSync();
            this.applyHeightRangeIndicator();
        }

        /// <summary>
        /// Rescans only when the dialog returns OK; otherwise the current list stays as it is.
        /// </summary>
        private void btnFolderSelect_Click(object sender, EventArgs e)
        {
            FolderSelectDialog dialog = new FolderSelectDialog();
            dialog.HeightImageFolderPath = this._heightImagefolderPath;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.updateImageFolders(true, dialog.HeightImageFolderPath);
            }
        }

        /// <summary>
        /// Normalizes a folder path: converts slashes to backslashes, trims spaces from each
        /// segment, drops empty segments and keeps a leading UNC or root prefix. A non-empty result
        /// ends with a backslash.
        /// </summary>
        private string getFormedFilePath(string path)
        {
            string ret = string.Empty;
            char[] charSeparators = new char[] { '\\' };
            var formedPath = path.Replace('/', '\\');
            bool isUnc = false;

            if (formedPath.StartsWith("\\\\"))
            {
                isUnc = true;
            }

            // Worked example: "C:/data//img" becomes "C:\data\\img" and splits into "C:", "data"
            // and "img". Combining them gives "C:\", then "C:\data", then "C:\data\img". The final
            // step makes it "C:\data\img\".
            var paths = formedPath.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);

            foreach (string p in paths)
            {
                if (0 < p.Trim(" ".ToCharArray()).Length)
                {
                    ret = System.IO.Path.Combine(ret, p.Trim(" ".ToCharArray()));
                    // Path.Combine with a bare "C:" would give a drive-relative path, so a
                    // backslash is added after a drive letter.
                    if (ret.EndsWith(":"))
                    {
                        ret += "\\";
                    }
                }
            }
            // Worked example: "\\host\share" splits to "host" and "share", combines to
            // "host\share", and gets "\\" back in front.
            if (isUnc)
            {
                ret = "\\\\" + ret;
            }
            // Split drops the leading backslash of a rooted path too, such as "/data" on Linux.
            else if (formedPath.StartsWith("\\"))
            {
                ret = "\\" + ret;
            }

            // trueでフォルダチェックする際は、呼び出したとき既に'\'で終わってる事があるのでチェック。
            if (0 < paths.Length)
            {
                if (!ret.EndsWith("\\"))
                {
                    ret += "\\";
                }
            }

            return ret;
        }

        /// <summary>
        /// Always clears the list first, so the list is empty again if the search throws. Only a
        /// CommonException is caught and shown as a localized warning.
        /// </summary>
        private void updateImageFolders(bool checkFolderName, string heightImageFlderPath)
        {
            this._imageList.Clear();

            this._imageList.IsCheckFolder = checkFolderName;
            try
            {
                // Only paths chosen through the dialog are normalized and stored. At startup the
                // saved path is used as it is.
                if (checkFolderName)
                {
                    this._heightImagefolderPath = this.getFormedFilePath(heightImageFlderPath);
                }
                this._imageList.SearchFiles(this._heightImagefolderPath, Program.IsMonoImageEnable);
            }
            catch (CommonException ex)
            {
                ExceptionUtility.ShowExclamationMessage(GetConvertedMultiLangString(ex.Ids));
            }
        }

        /// <summary>
        /// HeightImageData's setter takes the maximum first, so the arguments are passed in swapped
        /// order. The three range handlers share this call; only the Fixed event also redraws.
        /// </summary>
        private void ccHeightColorControl_HeightRangeValueChanged(int rangeMin, int rangeMax)
        {
            HeightImageData.GetInstance().setCurrentPaletteRange( rangeMax, rangeMin );
            updateRangeValueText();
        }
        private void ccHeightColorControl_HeightRangeValueChangeStarted(int rangeMin, int rangeMax)
        {
            HeightImageData.GetInstance().setCurrentPaletteRange( rangeMax, rangeMin );
            updateRangeValueText();
        }
        private void ccHeightColorControl_HeightRangeValueFixed(int rangeMin, int rangeMax)
        {
            HeightImageData.GetInstance().setCurrentPaletteRange( rangeMax, rangeMin );
            updateRangeValueText();
            Update3DViewerSync();
        }

        /// <summary>
        /// Skips everything when the selection equals the palette already applied. Both data
        /// singletons and the range bar are updated before the redraw.
        /// </summary>
        private void cboColorPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( _currentColorPalette == cboColorPalette.SelectedIndex ) return;

            HeightImageData.GetInstance().ColorPaletteType = cboColorPalette.SelectedIndex;
            HeightExtractedImageData.GetInstance().ColorPaletteType = cboColorPalette.SelectedIndex;
            ccHeightColorControl.CCHeightRangeColorControl.UpdateHeightRangeBar( HeightImageData.GetInstance().ColorPaletteType );
            Update3DViewerSync();
            // Recorded only after the redraw, so the guard above compares against the palette that
            // was last drawn.
            _currentColorPalette = cboColorPalette.SelectedIndex;
        }

        /// <summary>
        /// ズームイン
        /// </summary>
        private void btnRangeZoomIn_Click(object sender, EventArgs e)
        {
            // Each range button follows the same order: change the range in HeightImageData,
            // refresh the indicator from it, then redraw.
            HeightImageData.GetInstance().RangeAdjust( HeightImageData.RangeAdjustOperation.ZOOM_IN );
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// Converts the current millimetre palette range to integer heights for the indicator bar,
        /// using the view type and the range limits of HeightImageData.
        /// </summary>
        private void applyHeightRangeIndicator()
        {
            float rangeMin;
            float rangeMax;
            HeightImageData.GetInstance().getCurrentPaletteRange( out rangeMin, out rangeMax );
            int rangeLow = CliUtil.ConvertHeightMMToHeightFromLimitValue( (CliThreeDViewType)HeightImageData.GetInstance().ViewType, rangeMin, HeightImageData.GetInstance().RangeLimitLow, HeightImageData.GetInstance().RangeLimitHigh );
            int rangeHigh = CliUtil.ConvertHeightMMToHeightFromLimitValue( (CliThreeDViewType)HeightImageData.GetInstance().ViewType, rangeMax, HeightImageData.GetInstance().RangeLimitLow, HeightImageData.GetInstance().RangeLimitHigh );
            // A result of 0 for both ends is replaced by 0x7fff and 1.
            if( rangeLow == 0 && rangeHigh == 0 )
            {
                rangeLow = 0x7fff;
                rangeHigh = 1;
            }
            // Worked example: rangeLow 100 and rangeHigh 200 make rangeLow 0x7fff; rangeLow 300
            // and rangeHigh 200 pass through unchanged.
            if( rangeLow < rangeHigh ) rangeLow = 0x7fff;
            // The indicator takes the high value first, then the low value.
            ccHeightColorControl.CCHeightRangeColorControl.UpdateHeightRangeIndicator(rangeHigh, rangeLow, false, HeightImageData.GetInstance().ColorPaletteType);
            this.updateRangeValueText();
        }

        /// <summary>
        /// ズームアウト
        /// </summary>
        private void btnRangeZoomOut_Click(object sender, EventArgs e)
        {
            HeightImageData.GetInstance().RangeAdjust( HeightImageData.RangeAdjustOperation.ZOOM_OUT );
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// シフトダウン
        /// </summary>
        private void btnRangeShiftDown_Click(object sender, EventArgs e)
        {
            HeightImageData.GetInstance().RangeAdjust( HeightImageData.RangeAdjustOperation.SHIFT_DOWN );
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// シフトアップ
        /// </summary>
        private void btnRangeShiftUp_Click(object sender, EventArgs e)
        {
            HeightImageData.GetInstance().RangeAdjust( HeightImageData.RangeAdjustOperation.SHIFT_UP );
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// あわせる
        /// </summary>
        private void btnRangeFit_Click(object sender, EventArgs e)
        {
            HeightImageData.GetInstance().RangeFit();
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// リセット
        /// </summary>
        private void btnRangeReset_Click(object sender, EventArgs e)
        {
            HeightImageData.GetInstance().RangeReset();
            this.applyHeightRangeIndicator();
            this.Update3DViewerSync();
        }

        /// <summary>
        /// Accepts a drag only in FILE_OPEN_MODE and only for exactly one file whose name ends with
        /// ".bmp" or ".jpg". The check is case-sensitive, so ".BMP" is refused.
        /// </summary>
        private void splitContainer1_Panel1_DragEnter(object sender, DragEventArgs e)
        {
            bool isPermitted = false;
            if (this._viewMode == ViewMode.FILE_OPEN_MODE
                && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop, false) as string[];
                if (files.Length == 1)
                {
                    if (files[0].EndsWith(".bmp") || files[0].EndsWith(".jpg"))
                    {
                        isPermitted = true;
                    }
                }
            }

            if (isPermitted)
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Queues a height-only "OpenMultiFile:" command for the first dropped file and clears the
        /// gray path box. The redraw and indicator refresh run even when no command was queued.
        /// </summary>
        private void splitContainer1_Panel1_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop, false) as string[];
            if (0 < files.Length)
            {
                if (files[0].EndsWith(".bmp") || files[0].EndsWith(".jpg"))
                {
                    StringBuilder builder = new StringBuilder("OpenMultiFile:");
                    builder.Append("Height:");
                    builder.Append(files[0].Replace('/', '\\'));
                    builder.Append("/");
                    this.toolStripStatusLabel2.Text = files[0];
                    this.toolStripStatusLabel2.Select(this.toolStripStatusLabel2.Text.Length, 0);
                    this.toolStripStatusLabel4.Text = "";
                    builder.Append("ViewType:1:0:0/");
                    builder.Append("");
                    this._commandQueue.Enqueue(builder.ToString());
                }
            }

            this.Update3DViewerSync();
            this.applyHeightRangeIndicator();
        }

        /// <summary>
        /// Applies the chosen display limits, then reopens the backup image so the limits take
        /// effect, and refreshes the range indicator.
        /// </summary>
        private void cboTargetSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.cboTargetSelection.SelectedIndex;
            switch (selectedIndex)
            {
                // 凹凸部
                case 0:
                    HeightImageData.GetInstance().UpperDisplayLimit = null;
                    HeightImageData.GetInstance().LowerDisplayLimit = null;
                    break;
                // 凸部
                case 1:
                    HeightImageData.GetInstance().UpperDisplayLimit = null;
                    HeightImageData.GetInstance().LowerDisplayLimit = 0.0f;
                    break;
                // 凹部
                case 2:
                    HeightImageData.GetInstance().UpperDisplayLimit = 0.0f;
                    HeightImageData.GetInstance().LowerDisplayLimit = null;
                    break;
            }
            // Enqueue and Exec run inside the queue lock on the UI thread, so no worker enqueue
            // can come between them.
            lock (this._commandQueue)
            {
                this._commandQueue.Enqueue("OpenBackupImage");
                this._commandQueue.Exec();
            }

            this.applyHeightRangeIndicator();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.UpdateViewerInnerControlSize();
        }

        /// <summary>
        /// Fits the viewer control to the left panel, leaving room for the toolbar and status strip
        /// when they are shown. It returns quietly until the viewer exists.
        /// </summary>
        private void UpdateViewerInnerControlSize()
        {
            if (this._IAx3dViewer == null || this._IAx3dViewer.Control == null || this.splitContainer1 == null || this.toolStrip1 == null || this.statusStrip1 == null)
            {
                return;
            }

            int top = 0;
            int bounds = 0;
            // Worked example: if DisplayRectangle.Height is 600, the toolbar is 25 and the status
            // strip is 22, the viewer goes at top 25 with height 553.
            if (this.toolStrip1.Visible)
            {
                top = this.toolStrip1.Height;
                bounds = this.toolStrip1.Height + this.statusStrip1.Height;
            }

            this._IAx3dViewer.Control.Top = top;
            this._IAx3dViewer.Control.Left = 0;
            this._IAx3dViewer.Control.Width = this.splitContainer1.Panel1.Width;
            this._IAx3dViewer.Control.Height = this.DisplayRectangle.Height - bounds;
        }

        // 高さ画像だけ改行されないように改行されない部分だけ残るように文字列を変更
        private class TrimmingRenderer : ToolStripSystemRenderer
        {
            /// <summary>
            /// Handles only ToolStripStatusLabel items named toolStripStatusLabel2 (or
            /// toolStripStatusLabel4 when mono images are enabled). Their text is drawn
            /// right-aligned and clipped to the text rectangle; every other item uses the default
            /// rendering.
            /// </summary>
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                var label = e.Item as ToolStripStatusLabel;
                bool isFilter = e.Item.Name.Equals("toolStripStatusLabel2");
                if (Program.IsMonoImageEnable)
                {
                    isFilter |= e.Item.Name.Equals("toolStripStatusLabel4");
                }
                if (label != null)
                {
                    if (isFilter)
                    {
                        TextRenderer.DrawText(e.Graphics, label.Text, label.Font, e.TextRectangle, label.ForeColor, TextFormatFlags.Right);
                        return;
                    }
                }
                base.OnRenderItemText(e);
            }
        }
    }
}
