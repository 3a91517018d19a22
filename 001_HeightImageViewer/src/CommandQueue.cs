using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using HeightImageViewer.Command;
using HeightImageViewer.Model;

namespace HeightImageViewer
{
    /// <summary>
    /// Holds raw command strings; each Exec call takes one and runs the first registered command
    /// whose pattern matches it.
    /// </summary>
    class CommandQueue : Queue<String>
    {
        public delegate void RedrawHander();
        public event RedrawHander OnRedraw;

        /// <summary>
        /// Order matters: the first command whose pattern matches wins, and later ones are not
        /// tried.
        /// </summary>
        List<CommandBase> _commandList = new List<CommandBase>();

        BindingSource _cameraListSource;

        CommandClear _clear;

        MainForm _mainForm = null;

        public CommandQueue()
        {
            _clear = new CommandClear();
            _commandList.Add(_clear);
            _commandList.Add(new CommandOpenSingleFile());
            _commandList.Add(new CommandOpenMultiFile());
            _commandList.Add(new CommandSetRange());
            _commandList.Add(new CommandSetPalette());
            _commandList.Add(new CommandOpenBackupImage());
        }

        /// <summary>
        /// コマンドを一つ取り出して実行する
        /// </summary>
        public void Exec()
        {
            // Throws InvalidOperationException when the queue is empty, so callers must check
            // Count first.
            // The reader thread and the UI thread both take commands; the dequeue is locked on
            // the queue, as their enqueues are, but a command runs outside the lock because some
            // commands Invoke onto the UI thread.
            string command;
            lock (this)
            {
                command = Dequeue();
            }
            this.ExecCommand(command);
        }

        /// <summary>
        /// 指定されたコマンドを実行する
        /// </summary>
        /// <param name="command"></param>
        private void ExecCommand(string command)
        {
            // Any exception from matching or executing is swallowed, so a bad command is dropped
            // without a redraw and the next one can still run.
            try
            {
                foreach(CommandBase cb in this._commandList)
                {
                    if (cb.IsMatch(command))
                    {
                        bool b = cb.Execute(command, this);
                        if (b)
                        {
                            Redraw();
                        }
                        // Return right after the first match so one string never runs two
                        // commands.
                        return;
                    }
                }
            }
            catch (Exception)
            {
                //例外発生の場合は飛ばして次のコマンドへ進む
            }
        }

        /// <summary>
        /// 画像クリアのコマンドを実行する
        /// </summary>
        public void ExecSetEmptyImageCommmand()
        {
            // Runs the clear command directly, bypassing the pattern, so the empty string is never
            // matched against "^Clear$".
            bool b = this._clear.Execute(String.Empty, this);
            if (b)
            {
                Redraw();
            }
        }

        /// <summary>
        /// 比較用画面のソースをセット
        /// </summary>
        public BindingSource CameraListSource {
            get {
                // Must be assigned before any command that touches the camera list runs;
                // Trace.Assert only reports, it still returns null.
                Trace.Assert(_cameraListSource != null);
                return this._cameraListSource;
            }
            set
            {
                this._cameraListSource = value;
            }
        }

        /// <summary>
        /// 再描画
        /// </summary>
        private void Redraw()
        {
            // Raised on the calling thread; handlers that touch the window must marshal
            // themselves.
            if (OnRedraw != null)
            {
                OnRedraw();
            }
        }

        public MainForm MainForm
        {
            get
            {
                return _mainForm;
            }
            set
            {
                this._mainForm = value;
            }
        }

    }
}
