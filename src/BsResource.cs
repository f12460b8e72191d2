using System.Windows.Forms;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// 処理結果コードのメッセージ表示
    /// </summary>
    public static class BsResource
    {
        /// <summary>
        /// 0は何も表示しない
        /// </summary>
        public static void Msg(int code)
        {
            if (code == CEF.NoFileError)
                MessageBox.Show(Properties.Resources.Msg_NoFile);
            else if (code == CEF.Msg_FailSearch)
                MessageBox.Show(Properties.Resources.Msg_FailSearch);
        }
    }

    // FmIPcalc.cs names these with using static; they have no members.
    public static class CommonDef { }
    public static class BsUtility { }
}
