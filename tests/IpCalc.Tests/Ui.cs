using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IpCalc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IpCalc.Tests
{
    /// <summary>
    /// Drives the real forms: finds controls by name and answers the dialogs they open.
    /// </summary>
    internal static class Ui
    {
        public static FmIPcalc Open(Func<List<string>, bool> host = null)
        {
            FmIPcalc fm = host == null ? new FmIPcalc() : new FmIPcalc(host);
            fm.Show();
            Application.DoEvents();
            return fm;
        }

        public static T Get<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static DtIpCalc Data(FmIPcalc fm)
        {
            return (DtIpCalc)typeof(FmIPcalc).GetField("DC", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fm);
        }

        public static void Tab(FmIPcalc fm, string page)
        {
            TabControl tabs = Get<TabControl>(fm, "tabControl");
            tabs.SelectedTab = Get<TabPage>(fm, page);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act on the first visible form of type T that a modal loop shows.
        /// </summary>
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(c => c.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next message box and counts it.
        /// </summary>
        public static Func<int> CloseMessages()
        {
            int count = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(c => c.GetType().Name == "MessageBoxForm").ToList())
                {
                    count++;
                    box.Close();
                }
            };
            timer.Start();
            return () => { timer.Dispose(); return count; };
        }

        /// <summary>
        /// Clicks a grid cell, types into it and ends the edit as a user does.
        /// </summary>
        public static bool EditCell(DataGridView grid, int row, int column, string text)
        {
            Click(grid, row, column);
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        /// <summary>
        /// Types a new row into the grid, one cell after another, and returns its item.
        /// </summary>
        public static ItemsSeg AddRow(DataGridView grid, params string[] cells)
        {
            Click(grid, grid.NewRowIndex, 0);
            ItemsSeg item = (ItemsSeg)grid.CurrentRow.DataBoundItem;
            for (int column = 0; column < cells.Length; column++)
            {
                if (cells[column] != null)
                    Assert.True(EditCell(grid, grid.Rows.Cast<DataGridViewRow>().Single(c => c.DataBoundItem == item).Index, column, cells[column]));
            }
            return item;
        }

        private static void Click(DataGridView grid, int row, int column)
        {
            Rectangle cell = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
        }

        public static KeyEventArgs Key(Form fm, Keys keys)
        {
            KeyEventArgs e = new KeyEventArgs(keys);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fm, new object[] { e });
            return e;
        }
    }

    /// <summary>
    /// The file searchers with the folder given, in place of the folder picker.
    /// </summary>
    internal class SearchIPv4 : FcFileSearchIPv4
    {
        public SearchIPv4(DtIpCalc dc) : base(dc) { }

        public int Run(int state, string folder) { return HasError ? -1 : ActionStartSearch(state, folder); }

        public List<ItemsSearchIP> Result { get { return ResultSearch; } }
    }

    internal class SearchIPv6 : FcFileSearchIPv6
    {
        public SearchIPv6(DtIpCalc dc) : base(dc) { }

        public int Run(int state, string folder) { return HasError ? -1 : ActionStartSearch(state, folder); }

        public List<ItemsSearchIP> Result { get { return ResultSearch; } }
    }
}
