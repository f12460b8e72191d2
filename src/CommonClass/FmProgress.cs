/*
 * Runs a caller's DoWork handler on a BackgroundWorker while this dialog is shown, then closes it
 * with a DialogResult that tells how the work ended. The worker starts on Shown, so nothing runs
 * until the form is displayed. Cancel only requests cancellation; the run ends as Cancel only if
 * the handler checks CancellationPending and sets e.Cancel.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonClass
{
    /// <summary>
    /// 進捗表示フォーム：処理をバックグラウンドで実行し、終了したら閉じる
    /// DialogResult is OK when the work ends, Abort when it threw, Cancel when Cancel stopped it.
    /// </summary>
    public partial class FmProgress : Form
    {
        /// <summary>
        /// 処理結果（OKの場合のみ）
        /// </summary>
        public object Result { get; private set; }

        public FmProgress(string message, DoWorkEventHandler doWork, object argument)
        {
            InitializeComponent();
            LblMessage.Text = message;
            Worker.DoWork += doWork;
            // Reported percentages must stay within the bar's default range of 0 to 100.
            Worker.ProgressChanged += (sender, e) => ProgressBar.Value = e.ProgressPercentage;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            BtnCancel.Click += (sender, e) => Worker.CancelAsync();
            Shown += (sender, e) => Worker.RunWorkerAsync(argument);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled)
            {
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                Result = e.Result;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
