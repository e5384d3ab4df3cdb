using System.Windows.Forms;
using Xunit;

namespace ZENRATRO.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartRefusesWithoutDongleThenLoadsBehindIt()
        {
            Ui.Run(ui =>
            {
                Assert.Equal("万倍显微镜 血液CT机", ui.Main.Text);
                Assert.Equal("未找的指定的加密锁！", ui.Messages[0]);
            }, "cam.png");
        }
    }
}
