namespace IpCalc
{
    public partial class FmSearchIP
    {

        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置控制項則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmSearchIP));
            this.SearchIPDGV = new System.Windows.Forms.DataGridView();
            this.itemsSearchIPBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnExport = new System.Windows.Forms.Button();
            this.orgNetworkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchNetworkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.searchFileDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rawDataDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.SearchIPDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSearchIPBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchIPDGV
            // 
            resources.ApplyResources(this.SearchIPDGV, "SearchIPDGV");
            this.SearchIPDGV.AllowUserToAddRows = false;
            this.SearchIPDGV.AllowUserToDeleteRows = false;
            this.SearchIPDGV.AutoGenerateColumns = false;
            this.SearchIPDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SearchIPDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orgNetworkDataGridViewTextBoxColumn,
            this.searchNetworkDataGridViewTextBoxColumn,
            this.searchFileDataGridViewTextBoxColumn,
            this.rawDataDataGridViewTextBoxColumn});
            this.SearchIPDGV.DataSource = this.itemsSearchIPBindingSource;
            this.SearchIPDGV.Name = "SearchIPDGV";
            this.SearchIPDGV.RowTemplate.Height = 27;
            this.SearchIPDGV.VirtualMode = true;
            // 
            // itemsSearchIPBindingSource
            // 
            this.itemsSearchIPBindingSource.DataSource = typeof(IpCalc.ItemsSearchIP);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.SearchIPDGV);
            this.panel1.Name = "panel1";
            // 
            // BtnExport
            // 
            resources.ApplyResources(this.BtnExport, "BtnExport");
            this.BtnExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.BtnExport.Name = "BtnExport";
            this.BtnExport.UseVisualStyleBackColor = false;
            // 
            // orgNetworkDataGridViewTextBoxColumn
            // 
            this.orgNetworkDataGridViewTextBoxColumn.DataPropertyName = "OrgNetwork";
            resources.ApplyResources(this.orgNetworkDataGridViewTextBoxColumn, "orgNetworkDataGridViewTextBoxColumn");
            this.orgNetworkDataGridViewTextBoxColumn.Name = "orgNetworkDataGridViewTextBoxColumn";
            // 
            // searchNetworkDataGridViewTextBoxColumn
            // 
            this.searchNetworkDataGridViewTextBoxColumn.DataPropertyName = "SearchNetwork";
            resources.ApplyResources(this.searchNetworkDataGridViewTextBoxColumn, "searchNetworkDataGridViewTextBoxColumn");
            this.searchNetworkDataGridViewTextBoxColumn.Name = "searchNetworkDataGridViewTextBoxColumn";
            // 
            // searchFileDataGridViewTextBoxColumn
            // 
            this.searchFileDataGridViewTextBoxColumn.DataPropertyName = "SearchFile";
            resources.ApplyResources(this.searchFileDataGridViewTextBoxColumn, "searchFileDataGridViewTextBoxColumn");
            this.searchFileDataGridViewTextBoxColumn.Name = "searchFileDataGridViewTextBoxColumn";
            // 
            // rawDataDataGridViewTextBoxColumn
            // 
            this.rawDataDataGridViewTextBoxColumn.DataPropertyName = "RawData";
            resources.ApplyResources(this.rawDataDataGridViewTextBoxColumn, "rawDataDataGridViewTextBoxColumn");
            this.rawDataDataGridViewTextBoxColumn.Name = "rawDataDataGridViewTextBoxColumn";
            // 
            // FmSearchIP
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnExport);
            this.Controls.Add(this.panel1);
            this.Name = "FmSearchIP";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.SearchIPDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsSearchIPBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView SearchIPDGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn orgNetworkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn searchNetworkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn searchFileDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rawDataDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource itemsSearchIPBindingSource;
        private System.Windows.Forms.Button BtnExport;
    }
}
