/*
 * Sets which buttons answer the Enter and Escape keys when the tab changes: on the simulate tab
 * Enter clicks BtnSimulate and Escape clicks BtnClear, and on any other tab both are unset.
 */
using CommonClass;
using System.Windows.Forms;

namespace IpCalc
{
    /// <summary>
    /// ＩＰ演算のイベント機能郡
    /// </summary>
    public class FcIPCalc
    {
        private DtIpCalc DC;

        public FcIPCalc(DtIpCalc DC)
        {
            this.DC = DC;
        }
        /// <summary>
        /// TabPageが変更になった時
        /// </summary>
        public void SelectedTabIndexChanged()
        {
            if (DC.Tabs.SelectedTab == DC.SimulateTab)
            {
                DC.MyForm.AcceptButton = DC.BtnSimulate;
                DC.MyForm.CancelButton = DC.BtnClear;
            }
            else
            {
                DC.MyForm.AcceptButton = null;
                DC.MyForm.CancelButton = null;
            }
        }


    }
}
