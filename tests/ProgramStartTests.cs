using System.Windows.Forms;
using Xunit;

namespace BELTEDEX.Tests
{
    public class ProgramStartTests
    {
        [Fact]
        public void MainWindowOpens()
        {
            using (FmMain fm = new FmMain())
            {
                fm.Show();
                Application.DoEvents();
                Assert.True(fm.Visible);
            }
        }
    }
}
