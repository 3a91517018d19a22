using System;
using System.Text.RegularExpressions;

namespace HeightImageViewer.Command
{
    /// <summary>
    /// Base for one text command: a lazily built regex decides the match, and ExecImpl does the
    /// work and says whether to redraw.
    /// </summary>
    abstract class CommandBase
    {
        /// <summary>
        /// コマンドの判定へマッチングしたらtrueを返す
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool IsMatch(String command)
        {
            return this.CommandRegex.IsMatch(command);
        }

        /// <summary>
        /// コマンドを実行する。画面の更新が必要な場合はtrueを返す。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="manager"></param>
        /// <returns></returns>
        public bool Execute(string command, CommandQueue manager)
        {
            // The match is recomputed here, so Execute on a non-matching string hands ExecImpl a
            // failed Match whose groups are empty strings.
            Match match = this.CommandRegex.Match(command);
            return ExecImpl(match, manager);
        }

        /// <summary>
        /// マッチングに使う正規表現
        /// </summary>
        private Regex _regex = null;

        /// <summary>
        /// コマンドを判定する正規表現の取得
        /// </summary>
        protected Regex CommandRegex
        {
            get
            {
                // Built once per instance on first use; not guarded for concurrent first access.
                if (this._regex == null)
                {
                    this._regex = this.MakeRegex();
                }
                return this._regex;
            }
        }

        /// <summary>
        /// 継承したクラスで各コマンド個別の処理をする
        /// </summary>
        /// <param name="match"></param>
        /// <param name="manager"></param>
        /// <returns></returns>
        protected abstract bool ExecImpl(Match match, CommandQueue manager);

        /// <summary>
        /// マッチングに使う正規表現を作る
        /// </summary>
        /// <returns></returns>
        protected abstract Regex MakeRegex();


    }
}
