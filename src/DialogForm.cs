/*
 * The rest of DialogForm (its controls and constructors are in DialogForm.Designer.cs): the
 * bfclose flag that a worker reads to learn the dialog is closed and sets to close it, and
 * UpdateProgress for the progress dialog.
 */
using System.Threading;
using System.Windows.Forms;
namespace A600_4G_01_debugger
{
    public partial class DialogForm
    {
        private volatile bool _bfclose = false;
        // true once the dialog is closed (by the user, its timeout or a worker). Setting it true
        // from any thread closes the dialog, before returning, without calling bfclose_cb.
        public bool bfclose
        {
            get { return _bfclose; }
            set
            {
                _bfclose = value;
                if (value && IsHandleCreated) Invoke(new MethodInvoker(Close));   //关闭后工作线程才继续（其后的消息框不压在进度框上）
            }
        }
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            if (_bfclose) Close();
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _bfclose = true;
            aliveTimer.Stop();   //关闭后不再计时，超时回调不会再次执行
            base.OnFormClosed(e);
        }
        // Safe from worker threads: waits for the window, then shows the percentage and the text.
        public void UpdateProgress(float percent, string text)
        {
            while (!IsHandleCreated && !_bfclose) Thread.Sleep(10);
            if (_bfclose) return;
            update.ProgressUpdate(progress, (int)percent);
            update.UpdateText(stateText, text);
        }
    }
}
