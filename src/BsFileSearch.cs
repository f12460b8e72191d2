/*
 * Searches every file in a user-chosen folder for IP addresses and compares them with the target
 * networks typed into DC.RichTargetNet. EnterAction and LeaveAction swap the subclass's HintMsg
 * out of and back into that box. ActionStartSearch asks for a folder, then runs the subclass's
 * ActionSearchBackgroundworker inside a progress dialog, passing state through. It keeps the
 * returned list in ResultSearch and shows it in FmSearchIP. HasError defers to the subclass, and
 * the IPv4 subclass rebuilds DC.Segments there, so a search sees only the targets that HasError
 * last parsed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// IP検索（ファイル内）基底クラス
    /// </summary>
    public abstract class BsFileSearch
    {
        protected DtIpCalc DC;
        protected string HintMsg;
        protected string[] SearchFiles;
        protected List<ItemsSearchIP> ResultSearch;

        public bool HasError
        {
            get
            {
                return GetHasError();
            }
        }

        protected BsFileSearch() { }

        public BsFileSearch(DtIpCalc DC)
        {
            this.DC = DC;
        }

        public void EnterAction()
        {
            // The hint is compared in its \n form because the rich text box holds its line breaks
            // as \n, so a multi-line hint would otherwise never match and never be cleared.
            if (this.DC.RichTargetNet.Text == this.HintMsg.Replace("\r\n", "\n"))
                this.DC.RichTargetNet.Clear();
        }
        
        public void LeaveAction()
        {
            // An empty box gets the hint back on leaving, so the hint reappears whenever the user
            // leaves the box blank.
            if (this.DC.RichTargetNet.Text.Null())
                this.DC.RichTargetNet.Text = this.HintMsg;
        }
        
        /// <summary>
        /// 【内部用】バックグラウンドで動く処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected abstract void ActionSearchBackgroundworker(object sender, DoWorkEventArgs e);

        /// <summary>
        /// 【内部用】エラーフラグが立っていたらtrue
        /// </summary>
        /// <returns></returns>
        protected abstract bool GetHasError();

        /// <summary>
        /// 検索を始める
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public int ActionStartSearch(int state)
        {
            string folder = CCF.GetSaveFolder(Properties.Resources.SelectFolder);
            // Cancelling the folder choice returns 0, the same code as a finished search, but
            // nothing is searched or shown.
            if (folder.Null())
                return 0;

            int ret = ActionStartSearch(state, folder);
            // ResultSearch is null after a cancelled dialog, so a search that returns 0 without an
            // OK result opens no result window.
            if (ret == 0 && ResultSearch != null)
            {
                using (FmSearchIP fm = new FmSearchIP(ResultSearch))
                {
                    fm.ShowDialog();
                }
            }
            return ret;
        }
        /// <summary>
        /// 検索を始める（検索を出力するフォルダーを指定する）
        /// </summary>
        /// <param name="state"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        protected int ActionStartSearch(int state, string folder)
        {
            // Only files directly in the folder are listed. An empty folder returns
            // CEF.NoFileError before the dialog opens, which also keeps the worker from dividing
            // by a zero file count.
            SearchFiles = Directory.GetFiles(folder);
            if (SearchFiles.Length == 0)
                return CEF.NoFileError;

            using (FmProgress fmProg = new FmProgress(Properties.Resources.Msg_FileSearch, ActionSearchBackgroundworker, state))
            {
                var dialogRet = fmProg.ShowDialog();

                int ret = 0;
                // Abort maps to CEF.Msg_FailSearch. OK stores the dialog's Result as the hit list.
                // Any other result, such as a cancel, clears ResultSearch and still returns 0.
                if (dialogRet == DialogResult.Abort)
                    ret = CEF.Msg_FailSearch;
                else if (dialogRet == DialogResult.OK)
                    this.ResultSearch = (List<ItemsSearchIP>)fmProg.Result;
                else
                    ResultSearch = null;
                return ret;
            }
        }
    }
}
