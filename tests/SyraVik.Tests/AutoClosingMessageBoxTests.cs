/*
 * Runs AutoClosingMessageBox.Show on its own STA thread and checks the static Continua flag it
 * leaves behind. The first test lets the box time out and expects Continua to be true. The second
 * has a helper thread click Cancel on each box and expects the first box's timer, still pending
 * after the user closed it, to leave the second box with the same caption open. Each worker thread
 * must finish within ten seconds or the test fails.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SyraVik.Tests
{
    /// <summary>
    /// Job 5: the box closes itself through the user32.dll stand-in; needs an X display (xvfb-run).
    /// </summary>
    public class AutoClosingMessageBoxTests
    {
        [Fact]
        public void ShowClosesAfterTheTimeoutAndCountsItAsConsent()
        {
            // Starting from false means the assertion can only pass if Show sets the flag.
            AutoClosingMessageBox.Continua = false;
            var thread = new Thread(() => AutoClosingMessageBox.Show("Continuam?", "SyraVik test", 500));
            // Windows Forms dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(10000));
            Assert.True(AutoClosingMessageBox.Continua);
        }

        [Fact]
        public void ATimerOfABoxTheUserClosedLeavesTheNextBoxWithTheSameCaptionAlone()
        {
            var thread = new Thread(() =>
            {
                // The click is scheduled before Show is called because Show blocks this thread
                // until the box closes.
                ApasaCancelDupa("SyraVik repetat", 200);
                AutoClosingMessageBox.Show("Continuam?", "SyraVik repetat", 1000);
                // The second box's 60000 ms timeout is far past the 10000 ms join, so the test
                // passes only if this click at 5000 ms closes it, and not the first box's 1000 ms
                // timer.
                ApasaCancelDupa("SyraVik repetat", 5000);
                AutoClosingMessageBox.Show("Continuam?", "SyraVik repetat", 60000);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(10000));
            Assert.False(AutoClosingMessageBox.Continua);
        }

        /// <summary>
        /// After the delay, clicks Cancel on the shown box with this caption, as a user would, once it
        /// is there.
        /// </summary>
        static void ApasaCancelDupa(string caption, int milisecunde)
        {
            new Thread(() =>
            {
                Thread.Sleep(milisecunde);
                Form box = null;
                // Polls every 50 ms, up to 100 times (about five seconds), because the box may not
                // be shown yet when the delay ends.
                for (int i = 0; i < 100 && box == null; i++, Thread.Sleep(50))
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == caption && f.Visible);
                Button cancel = box?.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Cancel");
                // Invoke runs the click on the box's own UI thread; if no box or button was found,
                // the null checks make this do nothing.
                cancel?.Invoke((MethodInvoker)cancel.PerformClick);
            }).Start();
        }
    }
}
