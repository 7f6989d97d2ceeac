/*
 * Shows a modal message box that closes itself after a timeout. Show runs the private constructor,
 * which starts a one-shot thread-pool timer and then blocks in MessageBox.Show until the box
 * closes. If the timer fires first, it finds the window by its caption and sends it WM_CLOSE. The
 * outcome is kept in static fields, so Continua reflects only the most recent box.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SyraVik
{
    public class AutoClosingMessageBox
    {
        /// <summary>
        /// True when the last box timed out or was answered with OK. It is shared by every caller.
        /// </summary>
        private static bool continua;

        public static bool Continua
        {
            get
            {
                return continua;
            }

            set
            {
                continua = value;
            }
        }

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        private AutoClosingMessageBox(string text, string caption, int timeout)
        {

            _caption = caption;
            iesefortat = false;
            // The timeout is in milliseconds, and the infinite period makes the timer fire at most
            // once.
            _timeoutTimer = new System.Threading.Timer(OnTimerElapsed, null, timeout, System.Threading.Timeout.Infinite);


            if (text.Contains("?"))
            {
                dgresult = MessageBox.Show(text, caption, MessageBoxButtons.OKCancel);
            }
            else
            {
                if (text.Contains("!"))
                {
                    dgresult = MessageBox.Show(text, caption, MessageBoxButtons.OK);
                }
                else
                {
                    dgresult = MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // When the user closes the box first, its timer stops here, so it can't close a later box
            // with the same caption.
            _timeoutTimer.Dispose();

            continua = iesefortat || dgresult == DialogResult.OK;
        }
        public static void Show(string text, string caption, int timeout)
        {
            new AutoClosingMessageBox(text, caption, timeout);
        }

        System.Threading.Timer _timeoutTimer;

        string _caption;


        private static System.Windows.Forms.DialogResult dgresult;
        private static bool iesefortat;

        void OnTimerElapsed(object state)
        {
            // This is set before the window search, so a timer that fires before the box appears
            // still counts as a timeout, and Continua then ends true whatever the user clicks.
            iesefortat = true;

            IntPtr mbWnd = FindWindow(null, _caption);
            if (mbWnd != IntPtr.Zero)
                SendMessage(mbWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
            _timeoutTimer.Dispose();
        }

        const int WM_CLOSE = 0x0010;
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);
    }
}
