/*
 * Lays a caller's segment list out as consecutive address blocks from a typed start address and
 * can hand that plan back to the caller. Every text change rebuilds the plan from the shared list;
 * Update passes the shown blocks to the caller's function and closes the form only if that
 * function returns true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using CommonClass;

namespace IpCalc
{
    /// <summary>
    /// セグメント設計を開始アドレスから実アドレスに割り当てるフォーム
    /// </summary>
    public partial class FmSimulate : Form
    {
        /// <summary>
        /// The caller's own list, read again on every text change.
        /// </summary>
        private BindingList<ItemsSeg> segs;

        private Func<List<string>, bool> actionUpdate;

        /// <summary>
        /// 呼び出し元の更新関数がtrueを返した場合true
        /// </summary>
        public bool Updated { get; private set; }

        public FmSimulate(BindingList<ItemsSeg> segs, Func<List<string>, bool> actionUpdate)
        {
            InitializeComponent();
            this.segs = segs;
            this.actionUpdate = actionUpdate;
            // Without a calling program there is nothing to hand the blocks to.
            BtnUpdate.Enabled = actionUpdate != null;
            TextStart.Initialize(true);
        }

        /// <summary>
        /// 開始アドレス変更時：割り当てを作り直す
        /// </summary>
        private void TextStart_TextChanged(object sender, EventArgs e)
        {
            ListPlan.Items.Clear();
            // Min is the network of the entered segment, so the plan starts there and not at the
            // exact address typed.
            CSSeg start = COM.GetCSSegIPv4(TextStart.Text);
            TextStart.BackColor = start == null && TextStart.Text.NotNull() ? Color.LightCyan : Color.White;
            List<string> plan = start == null ? null : MakePlan(start.Min);
            if (plan != null)
            {
                ListPlan.Items.AddRange(plan.ToArray());
            }
        }

        /// <summary>
        /// 大きいブロックから順に、前のブロックの直後へ並べる（255.255.255.255を超える場合はnull）
        /// </summary>
        private List<string> MakePlan(long next)
        {
            List<string> plan = new List<string>();
            // Largest blocks come first, so after the first block each next address is already a
            // multiple of the following block's size and no block is moved back onto an earlier
            // one.
            foreach (ItemsSeg seg in segs.Where(c => int.Parse(c.Prefix) > 0 && c.SegsCnt > 0).OrderBy(c => int.Parse(c.Prefix)))
            {
                for (int i = 0; i < seg.SegsCnt; i++)
                {
                    if (next > 0xFFFFFFFFL)
                        return null;
                    // The first block is the start address's network at the block's length.
                    CSSeg block = new CSSeg(CSSeg.ToAddr(next), seg.Prefix);
                    plan.Add($"{block.Addr}/{block.Len}");
                    next = block.Max + 1;
                }
            }
            return plan;
        }

        /// <summary>
        /// 更新ボタン：割り当てを呼び出し元に渡し、受け入れられたら閉じる
        /// </summary>
        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            if (actionUpdate(ListPlan.Items.Cast<string>().ToList()))
            {
                Updated = true;
                Close();
            }
        }
    }
}
