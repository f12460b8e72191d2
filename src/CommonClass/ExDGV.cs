/*
 * Copies a DataGridView into a new worksheet: the visible columns in on-screen order, their
 * headers in row 1, and each data row at its grid index plus 2, without the blank new-row line.
 */
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace CommonClass
{
    /// <summary>
    /// DataGridViewの拡張機能
    /// </summary>
    public static class ExDGV
    {
        /// <summary>
        /// 表示列の見出しと各行の値をワークブックの新しいシートに書き出します。
        /// </summary>
        public static void Export(DataGridView grid, XLWorkbook wb, string sheetName)
        {
            IXLWorksheet sheet = wb.Worksheets.Add(sheetName);
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            for (int col = 0; col < columns.Count; col++)
            {
                sheet.Cell(1, col + 1).SetValue(columns[col].HeaderText);
                foreach (DataGridViewRow row in grid.Rows.Cast<DataGridViewRow>().Where(c => !c.IsNewRow))
                {
                    // Cells are read by the column's own Index, because its place in the list
                    // follows DisplayIndex.
                    sheet.Cell(row.Index + 2, col + 1).SetValue(row.Cells[columns[col].Index].Value?.ToString());
                }
            }
        }
    }
}
