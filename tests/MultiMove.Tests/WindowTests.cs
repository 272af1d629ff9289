using System.Linq;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using Xunit;

namespace MultiMove.Tests
{
    public class WindowTests
    {
        [Fact]
        public void MultiMoveCommandDocksTheWindowAndClosesItAgain()
        {
            Host.Ui(() =>
            {
                MultiMoveControl window = Host.Open(Example.Program.BuildStation());
                Assert.True(window.Visible);
                Assert.True(Host.Command("MultiMove").Checked);
                Host.Click(Host.Command("MultiMove"));
                Assert.True(window.IsDisposed || !window.Visible);
            });
        }
    }
}
