/*
 * Holds the form's controls and shared collections, so BsMaskman and BsFileSearch subclasses can
 * read and write the UI through one object. Segments is the target list that FcFileSearchIPv4
 * refills in GetHasError and matches against in SetResult.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CommonClass;

namespace IpCalc
{
    public class DtIpCalc
    {
        public RadioButton RadioIPv4 { get; set; }
        public RadioButton RadioIPv6 { get; set; }
        /// <summary>
        /// These three radios decide the state that BsMaskman computes: Prefix gives 0, Subnet
        /// gives 1, and otherwise 2.
        /// </summary>
        public RadioButton RadioPrefix { get; set; }
        public RadioButton RadioSubnet { get; set; }
        public RadioButton RadioWild { get; set; }
        public TextBox TextInputBox { get; set; }
        public ToolTip toolTip { get; set; }
        public TextBox TextNetwork { get; set; }
        public TextBox TextPrefix { get; set; }
        public TextBox TextSubnet { get; set; }
        public TextBox TextWild { get; set; }
        public TextBox TextBroad { get; set; }
        public CSSeg Seg { get; set; }
        public CsIPv6seg SegIPv6 { get; set; }
        /// <summary>
        /// RichInput is the box that BsMaskman validates and shows hints in, and RichResult
        /// receives its output.
        /// </summary>
        public RichTextBox RichInput { get; set; }
        public RichTextBox RichResult { get; set; }
        public TabControl Tabs { get; set; }

        /// <summary>
        /// These collections are created once and are get-only, so callers change their contents
        /// but never replace them.
        /// </summary>
        public BindingList<ItemsSeg> BindList { get; } = new BindingList<ItemsSeg>();
        public List<CSSeg> Segments { get; } = new List<CSSeg>();
        public List<CsIPv6seg> SegsIPv6 { get; } = new List<CsIPv6seg>();

        //<<シミュレーション用>>
        public TabPage SimulateTab { get; set; }
        public Form MyForm { get; set; }
        public Button BtnSimulate { get; set; }
        public Button BtnClear{ get; set; }
        public TextBox TextSimulateResult { get; set; }
        public Label LabelSimulateResult { get; set; }
        public DataGridView SegDGV { get; set; }
        //<<IPv6用>>
        public TextBox TextIPv6Input { get; set; }
        public TextBox TextIPv6Full { get; set; }
        public TextBox TextIPv6Short { get; set; }
        public TextBox TextIPv6Network { get; set; }
        public TextBox TextIPv6Prefix { get; set; }
        public TextBox TextIPv6Last { get; set; }

        // 一括IP検索
        public RichTextBox RichTargetNet { get; set; }
    }
}
