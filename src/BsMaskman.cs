/*
 * Converts the text in DC.RichInput between three notations chosen by radio buttons, with state 0
 * for prefix, 1 for subnet and 2 for the third radio. Subclasses supply validation, result output
 * and conversion, and fill defaultDic with one hint per state. The base class shows the hint for
 * the current state in gray when the input is empty, and it validates each change before writing
 * or clearing DC.RichResult. IsInternalDoing blocks ActionInputChange while text is written by
 * code. oldState keeps the previous mode so ChangeCurrentData knows what to convert from.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// IPトランス基底クラス
    /// </summary>
    public abstract class BsMaskman
    {
        protected DtIpCalc DC { get; set; }
        protected bool IsInternalDoing { get; set; }
        /// <summary>
        /// It is looked up by the current radio state, so defaultDic needs an entry for each of 0,
        /// 1 and 2, or a missing key throws KeyNotFoundException.
        /// </summary>
        protected string DefaultText { get { return this.defaultDic[this.state]; } }
        protected Dictionary<int, string> defaultDic { get; set; }
        /// <summary>
        /// This is recomputed from the radio buttons on every read and is never stored.
        /// </summary>
        protected int state { get { return GetState(); } }
        protected int oldState { get; set; }
        protected bool IsFin { get; set; }
        /// <summary>
        /// This is true while the box holds the hint rather than user input, and ClearHint resets
        /// it.
        /// </summary>
        protected bool IsDisplayedHint { get; set; }

        public BsMaskman(DtIpCalc DC)
        {
            this.DC = DC;
        }

        /// <summary>
        /// 入力変更時の動作
        /// </summary>
        public void ActionInputChange()
        {
            // An empty input returns early, so RichResult keeps whatever it last showed.
            if (this.IsInternalDoing || this.DC.RichInput.Text.Null())
                return;
            if (CheckIsValidInput())
            {
                this.DC.RichInput.BackColor = Color.White;
                this.DC.toolTip.SetToolTip(this.DC.RichInput, "");
                MakeResult();
            }
            else
            {
                // Invalid input is marked LightCyan with the current hint as tooltip, and the
                // stale result is removed.
                this.DC.RichInput.BackColor = Color.LightCyan;
                this.DC.toolTip.SetToolTip(this.DC.RichInput, this.DefaultText);
                ClearResult();
            }
        }
        
        /// <summary>
        /// 入力が空の場合、ヒントを表示する。
        /// </summary>
        public void DisplayHint()
        {
            if (this.DC.RichInput.Text.NotNull())
                return;

            // The flag stops the hint and its colours from being reapplied when the box is already
            // showing it.
            if (!this.IsDisplayedHint)
            {
                this.DC.RichInput.Text = this.DefaultText;
                this.DC.RichInput.ForeColor = Color.Gray;
                this.DC.RichInput.BackColor = Color.LightCyan;
                this.IsDisplayedHint = true;
            }
        }

        /// <summary>
        /// RadioButtonの状態が変わった場合、入力内容での解釈を変える
        /// </summary>
        /// <param name="radio"></param>
        public void RadioCheckChanged(RadioButton radio)
        {
            // Only the radio that has just become checked goes on, so a switch that unchecks one
            // radio and checks another converts once.
            if (!radio.Checked)
                return;
            if (this.IsInternalDoing)
                return;

            // The guard stops the text writes below from running ActionInputChange while the input
            // is half-converted.
            this.IsInternalDoing = true;
            
            // While the hint is shown, there is no user data to convert, so only the hint text is
            // swapped for the new mode's hint.
            if (this.IsDisplayedHint)
            {
                this.DC.RichInput.Text = this.DefaultText;
                this.DC.RichInput.ForeColor = Color.Gray;
            }
            else
            {
                // oldState must still hold the previous mode here. It is updated only after the
                // conversion. The guard is lifted once the converted text is written, so the
                // result is written again in the new notation.
                ChangeCurrentData(this.oldState, this.state);
                this.IsInternalDoing = false;
                ActionInputChange();
            }

            this.oldState = this.state;
            this.IsInternalDoing = false;
        }
        
        /// <summary>
        /// 【内部用】入力が有効な文字かを判断する
        /// </summary>
        /// <returns></returns>
        protected abstract bool CheckIsValidInput();

        /// <summary>
        /// 【内部用】判断結果を出力する（この時点で入力値はOKとする）
        /// </summary>
        protected abstract void MakeResult();

        /// <summary>
        /// 【内部用】入力値が変わった場合に決められた処理
        /// </summary>
        /// <param name="oldState"></param>
        /// <param name="state"></param>
        protected abstract void ChangeCurrentData(int oldState, int state);
        
        /// <summary>
        /// ヒントが表示されていたら消去する
        /// </summary>
        public void ClearHint()
        {
            if (!this.IsDisplayedHint)
                return;
            
            this.DC.RichInput.Text = "";
            this.DC.RichInput.BackColor = Color.White;
            this.DC.RichInput.ForeColor = Color.Black;
            IsDisplayedHint = false;
        }

        /// <summary>
        /// ラジオボタンのチェックでStateを取得する。
        /// </summary>
        /// <returns></returns>
        private int GetState()
        {
            // The radio buttons are checked in order, so Prefix wins if several are checked, and 2
            // is returned when neither Prefix nor Subnet is checked, even if no radio is checked.
            if (this.DC.RadioPrefix.Checked)
            {
                return 0;
            }
            else if (this.DC.RadioSubnet.Checked)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

        /// <summary>
        /// 入力チェックで問題のあった場合に結果をクリアする
        /// </summary>
        private void ClearResult()
        {
            // Only RichResult is cleared here, and the input box is left alone.
            this.DC.RichResult.Text = "";
        }
    }

}
