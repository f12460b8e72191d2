namespace IpCalc
{
    partial class FmSimulate
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.LblStart = new IpCalc.LabelCustom();
            this.TextStart = new IpCalc.TextBoxCustom();
            this.LblPlan = new IpCalc.LabelCustom();
            this.ListPlan = new System.Windows.Forms.ListBox();
            this.BtnUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblStart
            // 
            this.LblStart.AutoSize = true;
            this.LblStart.Location = new System.Drawing.Point(12, 15);
            this.LblStart.Name = "LblStart";
            this.LblStart.TabIndex = 0;
            this.LblStart.Text = "Start address";
            // 
            // TextStart
            // 
            this.TextStart.Location = new System.Drawing.Point(120, 12);
            this.TextStart.Name = "TextStart";
            this.TextStart.Size = new System.Drawing.Size(188, 23);
            this.TextStart.TabIndex = 1;
            this.TextStart.TextChanged += new System.EventHandler(this.TextStart_TextChanged);
            // 
            // LblPlan
            // 
            this.LblPlan.AutoSize = true;
            this.LblPlan.Location = new System.Drawing.Point(12, 48);
            this.LblPlan.Name = "LblPlan";
            this.LblPlan.TabIndex = 2;
            this.LblPlan.Text = "Planned blocks";
            // 
            // ListPlan
            // 
            this.ListPlan.Location = new System.Drawing.Point(12, 70);
            this.ListPlan.Name = "ListPlan";
            this.ListPlan.Size = new System.Drawing.Size(296, 220);
            this.ListPlan.TabIndex = 3;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BtnUpdate.Location = new System.Drawing.Point(208, 302);
            this.BtnUpdate.Name = "BtnUpdate";
            this.BtnUpdate.Size = new System.Drawing.Size(100, 30);
            this.BtnUpdate.TabIndex = 4;
            this.BtnUpdate.Text = "Update";
            this.BtnUpdate.UseVisualStyleBackColor = false;
            this.BtnUpdate.Click += new System.EventHandler(this.BtnUpdate_Click);
            // 
            // FmSimulate
            // 
            this.ClientSize = new System.Drawing.Size(320, 344);
            this.Controls.Add(this.LblStart);
            this.Controls.Add(this.TextStart);
            this.Controls.Add(this.LblPlan);
            this.Controls.Add(this.ListPlan);
            this.Controls.Add(this.BtnUpdate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmSimulate";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Simulate";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private LabelCustom LblStart;
        private TextBoxCustom TextStart;
        private LabelCustom LblPlan;
        private System.Windows.Forms.ListBox ListPlan;
        private System.Windows.Forms.Button BtnUpdate;
    }
}
