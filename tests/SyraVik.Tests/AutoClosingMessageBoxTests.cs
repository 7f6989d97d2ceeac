using System.Threading;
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
            AutoClosingMessageBox.Continua = false;
            var thread = new Thread(() => AutoClosingMessageBox.Show("Continuam?", "SyraVik test", 500));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(10000));
            Assert.True(AutoClosingMessageBox.Continua);
        }
    }
}
