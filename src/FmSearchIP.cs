/*
 * Shows a list of ItemsSearchIP rows in a grid, re-fits its columns whenever the form is shown or
 * resized, and writes the grid to an Excel workbook when the export button is clicked. The list
 * given to the constructor becomes the binding source's data.
 */
namespace IpCalc {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using ClosedXML.Excel;
    using CommonClass;

    public partial class FmSearchIP : Form {
        public FmSearchIP() {
            InitializeComponent();
            this.Shown += FmSearchIP_Shown;
            // The Shown handler is reused here so the columns are re-fitted after every size
            // change.
            this.SizeChanged += FmSearchIP_Shown;
            BtnExport.Click += BtnExport_Click;
        }

        /// <summary>
        /// Chains to the parameterless constructor so that designer setup and event wiring run
        /// before the list is bound.
        /// </summary>
        public FmSearchIP(List<ItemsSearchIP> DtList) : this() {
            itemsSearchIPBindingSource.DataSource = DtList;
        }

        private void FmSearchIP_Shown(object sender, EventArgs e) {
            ChangeSizeOfDGV();
        }
        private void BtnExport_Click(object sender, EventArgs e) {
            var saveFile = CCF.GetSaveFile($"{Properties.Resources.SegmentList}.xlsx",
                                               Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "Excel files(*.xlsx)|*.xlsx|All Files(*.*)|*.*");
            // Stops without writing anything when the returned path tests as Null.
            if (saveFile.Null() == true) {
                return;
            }
            using (var wb = new XLWorkbook()) {
                ExDGV.Export(SearchIPDGV, wb, Properties.Resources.SegmentList);
                wb.SaveAs(saveFile);
            }
            MessageBox.Show(Properties.Resources.Finish);
        }

        private void ChangeSizeOfDGV() {
            var width = 0;
            foreach (DataGridViewColumn col in SearchIPDGV.Columns) {
                if (col.Visible) {
                    // Only the displayed cells are measured, so rows scrolled out of view do not
                    // widen the total.
                    width += col.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);
                }
            }
            // Example: if the columns want 900 px in a 700 px grid, Fill is switched off so the
            // columns keep their widths and the grid scrolls; otherwise Fill stretches them across
            // the grid.
            if (width > SearchIPDGV.Width) {
                SearchIPDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                SearchIPDGV.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            } else {
                SearchIPDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                SearchIPDGV.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
        }
    }
}
