namespace IpCalc
{
    partial class FmIPcalc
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmIPcalc));
            this.PnlResult = new System.Windows.Forms.Panel();
            this.TextBroad = new IpCalc.TextBoxCustom();
            this.labelCustom6 = new IpCalc.LabelCustom();
            this.TextWild = new IpCalc.TextBoxCustom();
            this.labelCustom5 = new IpCalc.LabelCustom();
            this.TextSubnet = new IpCalc.TextBoxCustom();
            this.labelCustom4 = new IpCalc.LabelCustom();
            this.TextPrefix = new IpCalc.TextBoxCustom();
            this.labelCustom3 = new IpCalc.LabelCustom();
            this.TextNetwork = new IpCalc.TextBoxCustom();
            this.LblNetwork = new IpCalc.LabelCustom();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SegDGV = new System.Windows.Forms.DataGridView();
            this.hostsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prefixDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.segsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemsSegBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.BtnClear = new System.Windows.Forms.Button();
            this.SegmentTab = new System.Windows.Forms.TabPage();
            this.BtnSimulate = new System.Windows.Forms.Button();
            this.LabelResult = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.TextResult = new IpCalc.TextBoxCustom();
            this.TextInputBox = new IpCalc.TextBoxCustom();
            this.TextIPv6Input = new IpCalc.TextBoxCustom();
            this.RichTargetNet = new System.Windows.Forms.RichTextBox();
            this.RadioContaining = new System.Windows.Forms.RadioButton();
            this.RadioContained = new System.Windows.Forms.RadioButton();
            this.RadioBoth = new System.Windows.Forms.RadioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.IpTab = new System.Windows.Forms.TabPage();
            this.labelCustom2 = new IpCalc.LabelCustom();
            this.labelCustom1 = new IpCalc.LabelCustom();
            this.IPv6Tab = new System.Windows.Forms.TabPage();
            this.labelCustom7 = new IpCalc.LabelCustom();
            this.panel1 = new System.Windows.Forms.Panel();
            this.TextIPv6Last = new IpCalc.TextBoxCustom();
            this.labelCustom8 = new IpCalc.LabelCustom();
            this.TextIPv6Prefix = new IpCalc.TextBoxCustom();
            this.labelCustom9 = new IpCalc.LabelCustom();
            this.TextIPv6Network = new IpCalc.TextBoxCustom();
            this.labelCustom10 = new IpCalc.LabelCustom();
            this.TextIPv6Short = new IpCalc.TextBoxCustom();
            this.labelCustom11 = new IpCalc.LabelCustom();
            this.TextIPv6Full = new IpCalc.TextBoxCustom();
            this.labelCustom12 = new IpCalc.LabelCustom();
            this.labelCustom13 = new IpCalc.LabelCustom();
            this.MaskTab = new System.Windows.Forms.TabPage();
            this.labelCustom15 = new IpCalc.LabelCustom();
            this.labelCustom14 = new IpCalc.LabelCustom();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RadioPrefix = new System.Windows.Forms.RadioButton();
            this.RadioSubnet = new System.Windows.Forms.RadioButton();
            this.RadioWild = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.RadioIPv4 = new System.Windows.Forms.RadioButton();
            this.RadioIPv6 = new System.Windows.Forms.RadioButton();
            this.RichResult = new System.Windows.Forms.RichTextBox();
            this.RichInput = new System.Windows.Forms.RichTextBox();
            this.FileTab = new System.Windows.Forms.TabPage();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelCustom16 = new IpCalc.LabelCustom();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RadioIPv4File = new System.Windows.Forms.RadioButton();
            this.RadioIPv6File = new System.Windows.Forms.RadioButton();
            this.PnlResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SegDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSegBindingSource)).BeginInit();
            this.SegmentTab.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.IpTab.SuspendLayout();
            this.IPv6Tab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MaskTab.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.FileTab.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // PnlResult
            // 
            resources.ApplyResources(this.PnlResult, "PnlResult");
            this.PnlResult.BackColor = System.Drawing.SystemColors.Control;
            this.PnlResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlResult.Controls.Add(this.TextBroad);
            this.PnlResult.Controls.Add(this.labelCustom6);
            this.PnlResult.Controls.Add(this.TextWild);
            this.PnlResult.Controls.Add(this.labelCustom5);
            this.PnlResult.Controls.Add(this.TextSubnet);
            this.PnlResult.Controls.Add(this.labelCustom4);
            this.PnlResult.Controls.Add(this.TextPrefix);
            this.PnlResult.Controls.Add(this.labelCustom3);
            this.PnlResult.Controls.Add(this.TextNetwork);
            this.PnlResult.Controls.Add(this.LblNetwork);
            this.PnlResult.Name = "PnlResult";
            this.toolTip1.SetToolTip(this.PnlResult, resources.GetString("PnlResult.ToolTip"));
            // 
            // TextBroad
            // 
            resources.ApplyResources(this.TextBroad, "TextBroad");
            this.TextBroad.BackColor = System.Drawing.Color.White;
            this.TextBroad.Name = "TextBroad";
            this.TextBroad.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextBroad, resources.GetString("TextBroad.ToolTip"));
            // 
            // labelCustom6
            // 
            resources.ApplyResources(this.labelCustom6, "labelCustom6");
            this.labelCustom6.Name = "labelCustom6";
            this.toolTip1.SetToolTip(this.labelCustom6, resources.GetString("labelCustom6.ToolTip"));
            // 
            // TextWild
            // 
            resources.ApplyResources(this.TextWild, "TextWild");
            this.TextWild.BackColor = System.Drawing.Color.White;
            this.TextWild.Name = "TextWild";
            this.TextWild.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextWild, resources.GetString("TextWild.ToolTip"));
            // 
            // labelCustom5
            // 
            resources.ApplyResources(this.labelCustom5, "labelCustom5");
            this.labelCustom5.Name = "labelCustom5";
            this.toolTip1.SetToolTip(this.labelCustom5, resources.GetString("labelCustom5.ToolTip"));
            // 
            // TextSubnet
            // 
            resources.ApplyResources(this.TextSubnet, "TextSubnet");
            this.TextSubnet.BackColor = System.Drawing.Color.White;
            this.TextSubnet.Name = "TextSubnet";
            this.TextSubnet.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextSubnet, resources.GetString("TextSubnet.ToolTip"));
            // 
            // labelCustom4
            // 
            resources.ApplyResources(this.labelCustom4, "labelCustom4");
            this.labelCustom4.Name = "labelCustom4";
            this.toolTip1.SetToolTip(this.labelCustom4, resources.GetString("labelCustom4.ToolTip"));
            // 
            // TextPrefix
            // 
            resources.ApplyResources(this.TextPrefix, "TextPrefix");
            this.TextPrefix.BackColor = System.Drawing.Color.White;
            this.TextPrefix.Name = "TextPrefix";
            this.TextPrefix.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextPrefix, resources.GetString("TextPrefix.ToolTip"));
            // 
            // labelCustom3
            // 
            resources.ApplyResources(this.labelCustom3, "labelCustom3");
            this.labelCustom3.Name = "labelCustom3";
            this.toolTip1.SetToolTip(this.labelCustom3, resources.GetString("labelCustom3.ToolTip"));
            // 
            // TextNetwork
            // 
            resources.ApplyResources(this.TextNetwork, "TextNetwork");
            this.TextNetwork.BackColor = System.Drawing.Color.White;
            this.TextNetwork.Name = "TextNetwork";
            this.TextNetwork.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextNetwork, resources.GetString("TextNetwork.ToolTip"));
            // 
            // LblNetwork
            // 
            resources.ApplyResources(this.LblNetwork, "LblNetwork");
            this.LblNetwork.Name = "LblNetwork";
            this.toolTip1.SetToolTip(this.LblNetwork, resources.GetString("LblNetwork.ToolTip"));
            // 
            // SegDGV
            // 
            resources.ApplyResources(this.SegDGV, "SegDGV");
            this.SegDGV.AutoGenerateColumns = false;
            this.SegDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SegDGV.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.SegDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SegDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hostsDataGridViewTextBoxColumn,
            this.prefixDataGridViewTextBoxColumn,
            this.segsDataGridViewTextBoxColumn});
            this.SegDGV.DataSource = this.itemsSegBindingSource;
            this.SegDGV.Name = "SegDGV";
            this.SegDGV.RowTemplate.Height = 21;
            this.toolTip1.SetToolTip(this.SegDGV, resources.GetString("SegDGV.ToolTip"));
            this.SegDGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SegDGV_CellEndEdit);
            this.SegDGV.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.SegDGV_CellValidating);
            this.SegDGV.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.SegDGV_RowsRemoved);
            // 
            // hostsDataGridViewTextBoxColumn
            // 
            this.hostsDataGridViewTextBoxColumn.DataPropertyName = "Hosts";
            resources.ApplyResources(this.hostsDataGridViewTextBoxColumn, "hostsDataGridViewTextBoxColumn");
            this.hostsDataGridViewTextBoxColumn.Name = "hostsDataGridViewTextBoxColumn";
            // 
            // prefixDataGridViewTextBoxColumn
            // 
            this.prefixDataGridViewTextBoxColumn.DataPropertyName = "Prefix";
            resources.ApplyResources(this.prefixDataGridViewTextBoxColumn, "prefixDataGridViewTextBoxColumn");
            this.prefixDataGridViewTextBoxColumn.Name = "prefixDataGridViewTextBoxColumn";
            // 
            // segsDataGridViewTextBoxColumn
            // 
            this.segsDataGridViewTextBoxColumn.DataPropertyName = "Segs";
            resources.ApplyResources(this.segsDataGridViewTextBoxColumn, "segsDataGridViewTextBoxColumn");
            this.segsDataGridViewTextBoxColumn.Name = "segsDataGridViewTextBoxColumn";
            // 
            // itemsSegBindingSource
            // 
            this.itemsSegBindingSource.DataSource = typeof(IpCalc.ItemsSeg);
            // 
            // BtnClear
            // 
            resources.ApplyResources(this.BtnClear, "BtnClear");
            this.BtnClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnClear.Name = "BtnClear";
            this.toolTip1.SetToolTip(this.BtnClear, resources.GetString("BtnClear.ToolTip"));
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // SegmentTab
            // 
            resources.ApplyResources(this.SegmentTab, "SegmentTab");
            this.SegmentTab.Controls.Add(this.BtnSimulate);
            this.SegmentTab.Controls.Add(this.LabelResult);
            this.SegmentTab.Controls.Add(this.label1);
            this.SegmentTab.Controls.Add(this.SegDGV);
            this.SegmentTab.Controls.Add(this.BtnClear);
            this.SegmentTab.Controls.Add(this.TextResult);
            this.SegmentTab.Name = "SegmentTab";
            this.toolTip1.SetToolTip(this.SegmentTab, resources.GetString("SegmentTab.ToolTip"));
            this.SegmentTab.UseVisualStyleBackColor = true;
            this.SegmentTab.Enter += new System.EventHandler(this.SegmentTab_Enter);
            // 
            // BtnSimulate
            // 
            resources.ApplyResources(this.BtnSimulate, "BtnSimulate");
            this.BtnSimulate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BtnSimulate.Name = "BtnSimulate";
            this.toolTip1.SetToolTip(this.BtnSimulate, resources.GetString("BtnSimulate.ToolTip"));
            this.BtnSimulate.UseVisualStyleBackColor = false;
            this.BtnSimulate.Click += new System.EventHandler(this.BtnSimulate_Click);
            // 
            // LabelResult
            // 
            resources.ApplyResources(this.LabelResult, "LabelResult");
            this.LabelResult.Name = "LabelResult";
            this.toolTip1.SetToolTip(this.LabelResult, resources.GetString("LabelResult.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // TextResult
            // 
            resources.ApplyResources(this.TextResult, "TextResult");
            this.TextResult.BackColor = System.Drawing.Color.White;
            this.TextResult.Name = "TextResult";
            this.TextResult.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextResult, resources.GetString("TextResult.ToolTip"));
            // 
            // TextInputBox
            // 
            resources.ApplyResources(this.TextInputBox, "TextInputBox");
            this.TextInputBox.Name = "TextInputBox";
            this.toolTip1.SetToolTip(this.TextInputBox, resources.GetString("TextInputBox.ToolTip"));
            this.TextInputBox.TextChanged += new System.EventHandler(this.TextInputBox_TextChanged);
            // 
            // TextIPv6Input
            // 
            resources.ApplyResources(this.TextIPv6Input, "TextIPv6Input");
            this.TextIPv6Input.Name = "TextIPv6Input";
            this.toolTip1.SetToolTip(this.TextIPv6Input, resources.GetString("TextIPv6Input.ToolTip"));
            // 
            // RichTargetNet
            // 
            resources.ApplyResources(this.RichTargetNet, "RichTargetNet");
            this.RichTargetNet.Name = "RichTargetNet";
            this.toolTip1.SetToolTip(this.RichTargetNet, resources.GetString("RichTargetNet.ToolTip"));
            // 
            // RadioContaining
            // 
            resources.ApplyResources(this.RadioContaining, "RadioContaining");
            this.RadioContaining.Name = "RadioContaining";
            this.RadioContaining.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioContaining, resources.GetString("RadioContaining.ToolTip"));
            this.RadioContaining.UseVisualStyleBackColor = true;
            // 
            // RadioContained
            // 
            resources.ApplyResources(this.RadioContained, "RadioContained");
            this.RadioContained.Name = "RadioContained";
            this.RadioContained.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioContained, resources.GetString("RadioContained.ToolTip"));
            this.RadioContained.UseVisualStyleBackColor = true;
            // 
            // RadioBoth
            // 
            resources.ApplyResources(this.RadioBoth, "RadioBoth");
            this.RadioBoth.Checked = true;
            this.RadioBoth.Name = "RadioBoth";
            this.RadioBoth.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioBoth, resources.GetString("RadioBoth.ToolTip"));
            this.RadioBoth.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.IpTab);
            this.tabControl.Controls.Add(this.SegmentTab);
            this.tabControl.Controls.Add(this.IPv6Tab);
            this.tabControl.Controls.Add(this.MaskTab);
            this.tabControl.Controls.Add(this.FileTab);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl, resources.GetString("tabControl.ToolTip"));
            // 
            // IpTab
            // 
            resources.ApplyResources(this.IpTab, "IpTab");
            this.IpTab.Controls.Add(this.labelCustom2);
            this.IpTab.Controls.Add(this.PnlResult);
            this.IpTab.Controls.Add(this.labelCustom1);
            this.IpTab.Controls.Add(this.TextInputBox);
            this.IpTab.Name = "IpTab";
            this.toolTip1.SetToolTip(this.IpTab, resources.GetString("IpTab.ToolTip"));
            this.IpTab.UseVisualStyleBackColor = true;
            // 
            // labelCustom2
            // 
            resources.ApplyResources(this.labelCustom2, "labelCustom2");
            this.labelCustom2.Name = "labelCustom2";
            this.toolTip1.SetToolTip(this.labelCustom2, resources.GetString("labelCustom2.ToolTip"));
            // 
            // labelCustom1
            // 
            resources.ApplyResources(this.labelCustom1, "labelCustom1");
            this.labelCustom1.Name = "labelCustom1";
            this.toolTip1.SetToolTip(this.labelCustom1, resources.GetString("labelCustom1.ToolTip"));
            // 
            // IPv6Tab
            // 
            resources.ApplyResources(this.IPv6Tab, "IPv6Tab");
            this.IPv6Tab.Controls.Add(this.labelCustom7);
            this.IPv6Tab.Controls.Add(this.panel1);
            this.IPv6Tab.Controls.Add(this.labelCustom13);
            this.IPv6Tab.Controls.Add(this.TextIPv6Input);
            this.IPv6Tab.Name = "IPv6Tab";
            this.toolTip1.SetToolTip(this.IPv6Tab, resources.GetString("IPv6Tab.ToolTip"));
            this.IPv6Tab.UseVisualStyleBackColor = true;
            // 
            // labelCustom7
            // 
            resources.ApplyResources(this.labelCustom7, "labelCustom7");
            this.labelCustom7.Name = "labelCustom7";
            this.toolTip1.SetToolTip(this.labelCustom7, resources.GetString("labelCustom7.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.TextIPv6Last);
            this.panel1.Controls.Add(this.labelCustom8);
            this.panel1.Controls.Add(this.TextIPv6Prefix);
            this.panel1.Controls.Add(this.labelCustom9);
            this.panel1.Controls.Add(this.TextIPv6Network);
            this.panel1.Controls.Add(this.labelCustom10);
            this.panel1.Controls.Add(this.TextIPv6Short);
            this.panel1.Controls.Add(this.labelCustom11);
            this.panel1.Controls.Add(this.TextIPv6Full);
            this.panel1.Controls.Add(this.labelCustom12);
            this.panel1.Name = "panel1";
            this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // TextIPv6Last
            // 
            resources.ApplyResources(this.TextIPv6Last, "TextIPv6Last");
            this.TextIPv6Last.BackColor = System.Drawing.Color.White;
            this.TextIPv6Last.Name = "TextIPv6Last";
            this.TextIPv6Last.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextIPv6Last, resources.GetString("TextIPv6Last.ToolTip"));
            // 
            // labelCustom8
            // 
            resources.ApplyResources(this.labelCustom8, "labelCustom8");
            this.labelCustom8.Name = "labelCustom8";
            this.toolTip1.SetToolTip(this.labelCustom8, resources.GetString("labelCustom8.ToolTip"));
            // 
            // TextIPv6Prefix
            // 
            resources.ApplyResources(this.TextIPv6Prefix, "TextIPv6Prefix");
            this.TextIPv6Prefix.BackColor = System.Drawing.Color.White;
            this.TextIPv6Prefix.Name = "TextIPv6Prefix";
            this.TextIPv6Prefix.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextIPv6Prefix, resources.GetString("TextIPv6Prefix.ToolTip"));
            // 
            // labelCustom9
            // 
            resources.ApplyResources(this.labelCustom9, "labelCustom9");
            this.labelCustom9.Name = "labelCustom9";
            this.toolTip1.SetToolTip(this.labelCustom9, resources.GetString("labelCustom9.ToolTip"));
            // 
            // TextIPv6Network
            // 
            resources.ApplyResources(this.TextIPv6Network, "TextIPv6Network");
            this.TextIPv6Network.BackColor = System.Drawing.Color.White;
            this.TextIPv6Network.Name = "TextIPv6Network";
            this.TextIPv6Network.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextIPv6Network, resources.GetString("TextIPv6Network.ToolTip"));
            // 
            // labelCustom10
            // 
            resources.ApplyResources(this.labelCustom10, "labelCustom10");
            this.labelCustom10.Name = "labelCustom10";
            this.toolTip1.SetToolTip(this.labelCustom10, resources.GetString("labelCustom10.ToolTip"));
            // 
            // TextIPv6Short
            // 
            resources.ApplyResources(this.TextIPv6Short, "TextIPv6Short");
            this.TextIPv6Short.BackColor = System.Drawing.Color.White;
            this.TextIPv6Short.Name = "TextIPv6Short";
            this.TextIPv6Short.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextIPv6Short, resources.GetString("TextIPv6Short.ToolTip"));
            // 
            // labelCustom11
            // 
            resources.ApplyResources(this.labelCustom11, "labelCustom11");
            this.labelCustom11.Name = "labelCustom11";
            this.toolTip1.SetToolTip(this.labelCustom11, resources.GetString("labelCustom11.ToolTip"));
            // 
            // TextIPv6Full
            // 
            resources.ApplyResources(this.TextIPv6Full, "TextIPv6Full");
            this.TextIPv6Full.BackColor = System.Drawing.Color.White;
            this.TextIPv6Full.Name = "TextIPv6Full";
            this.TextIPv6Full.ReadOnly = true;
            this.toolTip1.SetToolTip(this.TextIPv6Full, resources.GetString("TextIPv6Full.ToolTip"));
            // 
            // labelCustom12
            // 
            resources.ApplyResources(this.labelCustom12, "labelCustom12");
            this.labelCustom12.Name = "labelCustom12";
            this.toolTip1.SetToolTip(this.labelCustom12, resources.GetString("labelCustom12.ToolTip"));
            // 
            // labelCustom13
            // 
            resources.ApplyResources(this.labelCustom13, "labelCustom13");
            this.labelCustom13.Name = "labelCustom13";
            this.toolTip1.SetToolTip(this.labelCustom13, resources.GetString("labelCustom13.ToolTip"));
            // 
            // MaskTab
            // 
            resources.ApplyResources(this.MaskTab, "MaskTab");
            this.MaskTab.Controls.Add(this.labelCustom15);
            this.MaskTab.Controls.Add(this.labelCustom14);
            this.MaskTab.Controls.Add(this.panel3);
            this.MaskTab.Controls.Add(this.panel2);
            this.MaskTab.Controls.Add(this.RichResult);
            this.MaskTab.Controls.Add(this.RichInput);
            this.MaskTab.Name = "MaskTab";
            this.toolTip1.SetToolTip(this.MaskTab, resources.GetString("MaskTab.ToolTip"));
            this.MaskTab.UseVisualStyleBackColor = true;
            // 
            // labelCustom15
            // 
            resources.ApplyResources(this.labelCustom15, "labelCustom15");
            this.labelCustom15.Name = "labelCustom15";
            this.toolTip1.SetToolTip(this.labelCustom15, resources.GetString("labelCustom15.ToolTip"));
            // 
            // labelCustom14
            // 
            resources.ApplyResources(this.labelCustom14, "labelCustom14");
            this.labelCustom14.Name = "labelCustom14";
            this.toolTip1.SetToolTip(this.labelCustom14, resources.GetString("labelCustom14.ToolTip"));
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.RadioPrefix);
            this.panel3.Controls.Add(this.RadioSubnet);
            this.panel3.Controls.Add(this.RadioWild);
            this.panel3.Name = "panel3";
            this.toolTip1.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // RadioPrefix
            // 
            resources.ApplyResources(this.RadioPrefix, "RadioPrefix");
            this.RadioPrefix.Checked = true;
            this.RadioPrefix.Name = "RadioPrefix";
            this.RadioPrefix.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioPrefix, resources.GetString("RadioPrefix.ToolTip"));
            this.RadioPrefix.UseVisualStyleBackColor = true;
            // 
            // RadioSubnet
            // 
            resources.ApplyResources(this.RadioSubnet, "RadioSubnet");
            this.RadioSubnet.Name = "RadioSubnet";
            this.toolTip1.SetToolTip(this.RadioSubnet, resources.GetString("RadioSubnet.ToolTip"));
            this.RadioSubnet.UseVisualStyleBackColor = true;
            // 
            // RadioWild
            // 
            resources.ApplyResources(this.RadioWild, "RadioWild");
            this.RadioWild.Name = "RadioWild";
            this.toolTip1.SetToolTip(this.RadioWild, resources.GetString("RadioWild.ToolTip"));
            this.RadioWild.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.RadioIPv4);
            this.panel2.Controls.Add(this.RadioIPv6);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // RadioIPv4
            // 
            resources.ApplyResources(this.RadioIPv4, "RadioIPv4");
            this.RadioIPv4.Checked = true;
            this.RadioIPv4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RadioIPv4.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.RadioIPv4.Name = "RadioIPv4";
            this.RadioIPv4.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioIPv4, resources.GetString("RadioIPv4.ToolTip"));
            this.RadioIPv4.UseVisualStyleBackColor = true;
            // 
            // RadioIPv6
            // 
            resources.ApplyResources(this.RadioIPv6, "RadioIPv6");
            this.RadioIPv6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RadioIPv6.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.RadioIPv6.Name = "RadioIPv6";
            this.toolTip1.SetToolTip(this.RadioIPv6, resources.GetString("RadioIPv6.ToolTip"));
            this.RadioIPv6.UseVisualStyleBackColor = true;
            // 
            // RichResult
            // 
            resources.ApplyResources(this.RichResult, "RichResult");
            this.RichResult.BackColor = System.Drawing.Color.White;
            this.RichResult.Name = "RichResult";
            this.RichResult.ReadOnly = true;
            this.toolTip1.SetToolTip(this.RichResult, resources.GetString("RichResult.ToolTip"));
            // 
            // RichInput
            // 
            resources.ApplyResources(this.RichInput, "RichInput");
            this.RichInput.Name = "RichInput";
            this.toolTip1.SetToolTip(this.RichInput, resources.GetString("RichInput.ToolTip"));
            // 
            // FileTab
            // 
            resources.ApplyResources(this.FileTab, "FileTab");
            this.FileTab.Controls.Add(this.BtnSearch);
            this.FileTab.Controls.Add(this.groupBox1);
            this.FileTab.Controls.Add(this.RichTargetNet);
            this.FileTab.Controls.Add(this.labelCustom16);
            this.FileTab.Controls.Add(this.panel4);
            this.FileTab.Name = "FileTab";
            this.toolTip1.SetToolTip(this.FileTab, resources.GetString("FileTab.ToolTip"));
            this.FileTab.UseVisualStyleBackColor = true;
            // 
            // BtnSearch
            // 
            resources.ApplyResources(this.BtnSearch, "BtnSearch");
            this.BtnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BtnSearch.Name = "BtnSearch";
            this.toolTip1.SetToolTip(this.BtnSearch, resources.GetString("BtnSearch.ToolTip"));
            this.BtnSearch.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.RadioBoth);
            this.groupBox1.Controls.Add(this.RadioContained);
            this.groupBox1.Controls.Add(this.RadioContaining);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // labelCustom16
            // 
            resources.ApplyResources(this.labelCustom16, "labelCustom16");
            this.labelCustom16.Name = "labelCustom16";
            this.toolTip1.SetToolTip(this.labelCustom16, resources.GetString("labelCustom16.ToolTip"));
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.RadioIPv4File);
            this.panel4.Controls.Add(this.RadioIPv6File);
            this.panel4.Name = "panel4";
            this.toolTip1.SetToolTip(this.panel4, resources.GetString("panel4.ToolTip"));
            // 
            // RadioIPv4File
            // 
            resources.ApplyResources(this.RadioIPv4File, "RadioIPv4File");
            this.RadioIPv4File.Checked = true;
            this.RadioIPv4File.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RadioIPv4File.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.RadioIPv4File.Name = "RadioIPv4File";
            this.RadioIPv4File.TabStop = true;
            this.toolTip1.SetToolTip(this.RadioIPv4File, resources.GetString("RadioIPv4File.ToolTip"));
            this.RadioIPv4File.UseVisualStyleBackColor = true;
            // 
            // RadioIPv6File
            // 
            resources.ApplyResources(this.RadioIPv6File, "RadioIPv6File");
            this.RadioIPv6File.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.RadioIPv6File.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.RadioIPv6File.Name = "RadioIPv6File";
            this.toolTip1.SetToolTip(this.RadioIPv6File, resources.GetString("RadioIPv6File.ToolTip"));
            this.RadioIPv6File.UseVisualStyleBackColor = true;
            // 
            // FmIPcalc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmIPcalc";
            this.ShowIcon = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Shown += new System.EventHandler(this.FmIPcalc_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FmIPcalc_KeyDown);
            this.PnlResult.ResumeLayout(false);
            this.PnlResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SegDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSegBindingSource)).EndInit();
            this.SegmentTab.ResumeLayout(false);
            this.SegmentTab.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.IpTab.ResumeLayout(false);
            this.IpTab.PerformLayout();
            this.IPv6Tab.ResumeLayout(false);
            this.IPv6Tab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.MaskTab.ResumeLayout(false);
            this.MaskTab.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.FileTab.ResumeLayout(false);
            this.FileTab.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private TextBoxCustom TextInputBox;
        private LabelCustom labelCustom1;
        private LabelCustom labelCustom2;
        private System.Windows.Forms.Panel PnlResult;
        private TextBoxCustom TextBroad;
        private LabelCustom labelCustom6;
        private TextBoxCustom TextWild;
        private LabelCustom labelCustom5;
        private TextBoxCustom TextSubnet;
        private LabelCustom labelCustom4;
        private TextBoxCustom TextPrefix;
        private LabelCustom labelCustom3;
        private TextBoxCustom TextNetwork;
        private LabelCustom LblNetwork;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage IpTab;
        private System.Windows.Forms.TabPage SegmentTab;
        private System.Windows.Forms.Button BtnClear;
        private TextBoxCustom TextResult;
        private System.Windows.Forms.DataGridView SegDGV;
        private System.Windows.Forms.BindingSource itemsSegBindingSource;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn hostsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prefixDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn segsDataGridViewTextBoxColumn;
        private System.Windows.Forms.Label LabelResult;
        private System.Windows.Forms.Button BtnSimulate;
        private System.Windows.Forms.TabPage MaskTab;
        private System.Windows.Forms.TabPage IPv6Tab;
        private LabelCustom labelCustom7;
        private System.Windows.Forms.Panel panel1;
        private TextBoxCustom TextIPv6Last;
        private LabelCustom labelCustom8;
        private TextBoxCustom TextIPv6Prefix;
        private LabelCustom labelCustom9;
        private TextBoxCustom TextIPv6Network;
        private LabelCustom labelCustom10;
        private TextBoxCustom TextIPv6Short;
        private LabelCustom labelCustom11;
        private TextBoxCustom TextIPv6Full;
        private LabelCustom labelCustom12;
        private LabelCustom labelCustom13;
        private TextBoxCustom TextIPv6Input;
        private System.Windows.Forms.RadioButton RadioWild;
        private System.Windows.Forms.RadioButton RadioSubnet;
        private System.Windows.Forms.RadioButton RadioPrefix;
        private System.Windows.Forms.RichTextBox RichResult;
        private System.Windows.Forms.RichTextBox RichInput;
        private LabelCustom labelCustom15;
        private LabelCustom labelCustom14;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton RadioIPv4;
        private System.Windows.Forms.RadioButton RadioIPv6;
        private System.Windows.Forms.TabPage FileTab;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RadioBoth;
        private System.Windows.Forms.RadioButton RadioContained;
        private System.Windows.Forms.RadioButton RadioContaining;
        private System.Windows.Forms.RichTextBox RichTargetNet;
        private LabelCustom labelCustom16;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton RadioIPv4File;
        private System.Windows.Forms.RadioButton RadioIPv6File;
    }
}
