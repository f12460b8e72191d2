using CommonClass;
using IpCalc.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static CommonClass.CommonMethods;
using static CommonClass.DtFormat;
using static IpCalc.CommonDef;
using static CommonClass.FormControlMethods;
using static CommonClass.CEF;
using static IpCalc.BsUtility;
using static IpCalc.BsResource;
using static IpCalc.BsFileSearch;
namespace IpCalc
{
    /// <summary>
    /// IPCalcメインフォーム
    /// </summary>
    public partial class FmIPcalc : Form
    {
        private Func<List<string>, bool> actionUpdate;

        // データコンテナ
        DtIpCalc DC;

        // マスクマン機能
        BsMaskman FM;

        // ファイル検索機能
        BsFileSearch FF;

        // IPv4アドレス計算機能
        FcIPv4 F4;

        // IPv6アドレス計算機能
        FcIPv6 F6;

        // 電卓機能
        FcIPCalc FC;

        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        public FmIPcalc()
        {
            // Every control must exist before SetData copies its reference into DC; otherwise DC
            // would hold nulls.
            InitializeComponent();
            //フォームの入力キーを受け取る設定
            KeyPreview = true;

            //ラジオボタンv4,v6を非表示にする
            RadioIPv4.Visible = false;
            RadioIPv6.Visible = false;
            // DC has to be filled before the feature objects below are built, because each of them
            // is given DC.
            SetData(); // データコンテナ初期設定
            // This starts as IPv4 to match RadioIPv4, which the designer sets as checked.
            FM = new FcMaskmanIPv4(DC); //マスクマン初期設定
            F4 = new FcIPv4(DC); //IPv4初期設定
            F6 = new FcIPv6(DC); //IPv6初期設定
            FC = new FcIPCalc(DC); //IPCalc初期設定
            // This starts as IPv4 to match RadioIPv4File, which the designer sets as checked.
            FF = new FcFileSearchIPv4(DC); //ファイル検索初期設定

            ///セグメント設計のバインドリストの初期設定
            itemsSegBindingSource.DataSource = DC.BindList;


            //各イベントハンドラ定義
            RadioIPv6.CheckedChanged += RadioIPv6_CheckedChanged; //v4,v6変更

            // Focus and mouse hover both clear the hint. Leaving either way brings it back.
            RichInput.TextChanged += RichInput_TextChanged; //マスクマンの入力値変更
            RichInput.KeyDown += RichInput_KeyDown; //マスクマンのキー入力
            RichInput.MouseEnter += RichInput_Enter; //マスクマンにマウスが入ったとき
            RichInput.Enter += RichInput_Enter; //マスクマンに入ったとき
            RichInput.MouseLeave += RichInput_Leave; //マスクマンからマウスが出たとき
            RichInput.Leave += RichInput_Leave; // マスクマンから出たとき

            tabControl.SelectedIndexChanged += TabControl_SelectedIndexChanged; //タブコントロールの選択が変更されたとき

            MaskTab.Enter += MaskTab_Enter; //マスクマンに入ったとき

            // CheckedChanged fires for both the radio that turns off and the one that turns on, so
            // a single switch calls RadioCheckChanged twice, each time with its own sender.
            RadioPrefix.CheckedChanged += Radio_CheckedChanged;
            RadioSubnet.CheckedChanged += Radio_CheckedChanged;
            RadioWild.CheckedChanged += Radio_CheckedChanged;

            // Only the v4 radio is hooked up. When the user picks v6, the v4 radio is unchecked
            // and this same handler runs with Checked false, so both directions are covered.
            RadioIPv4File.CheckedChanged += RadioIPv4File_CheckedChanged;

            TextIPv6Input.TextChanged += TextIPv6Input_TextChanged;

            RichTargetNet.Enter += RichTargetNet_Enter;
            RichTargetNet.MouseEnter += RichTargetNet_Enter;
            RichTargetNet.Leave += RichTargetNet_Leave;
            RichTargetNet.MouseLeave += RichTargetNet_Leave;

            RichTargetNet.TextChanged += RichTargetNet_TextChanged;
            BtnSearch.Click += BtnSearch_Click;

        }
        /// <summary>
        /// マスクマンが実行する更新関数を指定して、インスタンス化
        /// </summary>
        /// <param name="actionUpdate">マスクマンの実行する更新関数</param>
        public FmIPcalc(Func<List<string>, bool> actionUpdate) : this()
        {
            // The parameterless constructor leaves actionUpdate null, and that null is what
            // FmSimulate then receives.
            this.actionUpdate = actionUpdate;
        }

        /// <summary>
        /// ファイルアドレス入力変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichTargetNet_TextChanged(object sender, EventArgs e)
        {
            // アドレスのエラーチェック
            if (FF.HasError)
            {
                // While the address has an error, the box is tinted and search stays disabled
                // until the text changes again.
                RichTargetNet.BackColor = Color.LightCyan;
                BtnSearch.Enabled = false;
            }
            else
            {
                RichTargetNet.BackColor = Color.White;
                BtnSearch.Enabled = true;
            }
        }
        /// <summary>
        /// ファイル検索開始処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void BtnSearch_Click(object sender, EventArgs e)
        {
            // Searching goes ahead only while FF reports no error; otherwise a message box is
            // shown instead.
            if (FF.HasError == false)
            {
                // The mode code is 2 for both, 0 for containing and 1 for contained. If no radio
                // is checked, ret stays 0.
                int ret = 0;
                if (RadioBoth.Checked)
                {
                    ret = FF.ActionStartSearch(2);
                }
                else if (RadioContaining.Checked)
                {
                    ret = FF.ActionStartSearch(0);
                }
                else if (RadioContained.Checked)
                {
                    ret = FF.ActionStartSearch(1);
                }
                Msg(ret);
            }
            else
            {
                MessageBox.Show(Resources.FileSearchError);
            }
        }
        /// <summary>
        /// ファイル検索入力フォームにフォーカスが外れたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichTargetNet_Leave(object sender, EventArgs e)
        {
            FF.LeaveAction();
        }
        /// <summary>
        /// ファイル検索入力フォームにフォーカスが入ったときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichTargetNet_Enter(object sender, EventArgs e)
        {
            FF.EnterAction();
        }

        /// <summary>
        /// ファイル検索Ipv4ラジオボタンがチェック入ったとき処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadioIPv4File_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioIPv4File.Checked)
            {
                // A new object replaces FF on every switch, so nothing held by the previous one
                // carries over.
                FF = new FcFileSearchIPv4(DC);
            }
            else
            {
                FF = new FcFileSearchIPv6(DC);
            }
        }

        /// <summary>
        /// タブが変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            FC.SelectedTabIndexChanged();
        }

        /// <summary>
        /// マスクマンの入力値が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichInput_TextChanged(object sender, EventArgs e)
        {
            FM.ActionInputChange();
        }
        /// <summary>
        /// マスクマンのテキストボックスにキーが入力されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichInput_KeyDown(object sender, KeyEventArgs e)
        {
            FM.ClearHint();
        }

        /// <summary>
        /// v6ボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RadioIPv6_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing raises RichInput_TextChanged while the old FM is still in place. FM is
            // swapped only after both boxes are empty.
            DC.RichInput.Clear();
            DC.RichResult.Clear();
            // This reads DC.RadioIPv4 rather than sender, so the result is the same whether the
            // event came from v6 being checked or unchecked.
            if (DC.RadioIPv4.Checked)
            {
                FM = new FcMaskmanIPv4(DC);
            }
            else
            {
                FM = new FcMaskmanIPv6(DC);
            }
        }

        /// <summary>
        /// v4の入力値が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextInputBox_TextChanged(object sender, EventArgs e)
        {
            F4.ActionInputTextChange();
        }

        /// <summary>
        /// v6の入力値が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextIPv6Input_TextChanged(object sender, EventArgs e)
        {
            F6.ActionInputTextChange();
        }

        /// <summary>
        /// キーボードでショートカットキーを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmIPcalc_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+Tab moves forward and wraps. With 5 tabs, index 4 goes to 0.
            if (e.Control && e.Shift && e.KeyCode == Keys.Tab)
            {
                if (tabControl.SelectedIndex < tabControl.TabPages.Count - 1)
                {
                    tabControl.SelectedIndex++;
                }
                else
                {
                    tabControl.SelectedIndex = 0;
                }
                // Handled keeps a focused tab strip from moving the tab a second time.
                e.Handled = true;
            }
            // Ctrl+Tab without Shift moves back and wraps. With 5 tabs, index 0 goes to 4.
            if (e.Control && (false == e.Shift) && e.KeyCode == Keys.Tab)
            {
                if (tabControl.SelectedIndex > 0)
                {
                    tabControl.SelectedIndex--;
                }
                else
                {
                    tabControl.SelectedIndex = tabControl.TabPages.Count - 1;
                }
                e.Handled = true;
            }
            // Because KeyPreview is set, Escape closes the form whichever control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// シミュレートタブのクリアボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClear_Click(object sender, EventArgs e)
        {
            F4.MethodSimulateClear();
        }

        /// <summary>
        /// セグメント列の編集が完了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SegDGV_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The segment plan is recomputed after each cell edit so the result reflects the grid.
            // The edited row is committed first: Mono's grid otherwise cancels a new row that is
            // still pending when it moves on, and fails.
            itemsSegBindingSource.EndEdit();
            F4.SegmentCalculation();
        }

        /// <summary>
        /// セグメントの行削除が完了したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SegDGV_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Deleting rows also changes the plan, so it is recomputed here too.
            F4.SegmentCalculation();
        }

        /// <summary>
        /// セグメントのバリデートチェック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SegDGV_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            F4.CellValidating(e);
        }

        /// <summary>
        /// セグメントタブに入ったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SegmentTab_Enter(object sender, EventArgs e)
        {
            F4.EnterSimulateTab();
        }

        /// <summary>
        /// シミュレートボタンを押したとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSimulate_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once it closes.
            using (var fs = new FmSimulate(DC.BindList, actionUpdate))
            {
                fs.ShowDialog();
                // When the dialog reports Updated, this form closes as well.
                if (fs.Updated)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// IPCALCが表示処理を終えたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FmIPcalc_Shown(object sender, EventArgs e)
        {
            // Focus is set in Shown because the box has to be visible before it can take focus.
            TextInputBox.Focus();
        }

        /// <summary>
        /// マスクマンの入力フォームに入ったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichInput_Enter(object sender, EventArgs e)
        {
            FM.ClearHint();
        }

        /// <summary>
        /// マスクマンの入力フォームから出たとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RichInput_Leave(object sender, EventArgs e)
        {
            FM.DisplayHint();
        }

        /// <summary>
        /// マスクマンのタブに入ったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MaskTab_Enter(object sender, EventArgs e)
        {
            FM.DisplayHint();
        }

        /// <summary>
        /// ラジオボタン3種が選択されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Radio_CheckedChanged(object sender, EventArgs e)
        {
            // The cast holds because only the three mask radios are subscribed to this handler.
            FM.RadioCheckChanged((RadioButton)sender);
        }

        #region 内部処理
        /// <summary>
        /// データコンテナの初期化
        /// </summary>
        void SetData()
        {
            // DC keeps references to this form's own controls, so the feature objects read and
            // write these controls directly.
            DC = new DtIpCalc
            {
                RadioIPv4 = RadioIPv4,
                RadioIPv6 = RadioIPv6,
                RadioPrefix = RadioPrefix,
                RadioSubnet = RadioSubnet,
                RadioWild = RadioWild,
                TextInputBox = TextInputBox,
                toolTip = toolTip1,
                TextNetwork = TextNetwork,
                TextPrefix = TextPrefix,
                TextSubnet = TextSubnet,
                TextBroad = TextBroad,
                TextWild = TextWild,
                RichInput = RichInput,
                RichResult = RichResult,
                Tabs = tabControl,
                SimulateTab = SegmentTab,
                MyForm = this,
                BtnSimulate = BtnSimulate,
                BtnClear = BtnClear,
                TextSimulateResult = TextResult,
                LabelSimulateResult = LabelResult,
                SegDGV = SegDGV,
                TextIPv6Input = TextIPv6Input,
                TextIPv6Full = TextIPv6Full,
                TextIPv6Last = TextIPv6Last,
                TextIPv6Network = TextIPv6Network,
                TextIPv6Prefix = TextIPv6Prefix,
                TextIPv6Short = TextIPv6Short,
                RichTargetNet = RichTargetNet

            };
        }



        #endregion
    }
}
