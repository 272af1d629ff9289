/*
 * Tests the MultiTeach page: each test opens it through CreatePathsTests.Open, teaches
 * synchronized positions for all tasks, and checks the generated paths, targets and declarations
 * in every task. AnswerYesOnce answers the message boxes that an action raises, so a prompt shown
 * inside a station change does not block the test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Xunit;

namespace MultiMove.Tests
{
    public class MultiTeachTests
    {
        private static MultiMoveControl OpenMultiTeach(Station station)
        {
            MultiMoveControl window = CreatePathsTests.Open(station);
            Host.ClickGroup(Host.Find<UltraExplorerBar>(window, "MultiMove_Explorerbar"), "MultiTeach");
            Assert.Equal("SyncMoveOn", Host.Find<UltraComboEditor>(window, "cmbSyncInstruction").Text);
            return window;
        }

        // Answers the first message box with Yes and any later one with No; returns how many were shown.
        private static int AnswerYesOnce(Action action)
        {
            int boxes = 0;
            // A form timer ticks only while messages are pumped, which the message box's own loop
            // does; every 50 ms it looks for a visible modal form.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                    if (box != null)
                    {
                        // boxes is 0 only for the first box found, so that one gets Yes and any
                        // later one No; the & is removed because it marks the access key in a
                        // button's text.
                        Host.Click(Host.All<Button>(box).First(b => b.Text.Replace("&", "").Contains(boxes++ == 0 ? "Yes" : "No")));
                    }
                };
                timer.Start();
                action();
            }
            return boxes;
        }

        [Fact]
        public void TeachTwiceAndDoneLeaveOneSynchronizedPathPerRobot()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                MultiMoveControl window = OpenMultiTeach(station);
                Button teach = Host.Find<Button>(window, "btnMultiTeach"), done = Host.Find<Button>(window, "btnMultiTeachDone");
                // Tasks[1] is the task these checks treat as ROB_1.
                RsTask rob1 = station.Irc5Controllers[0].Tasks[1];

                // The first click starts teaching and relabels the button; the joints change
                // before the second click, so the second target differs from the first.
                Host.Click(teach);
                Assert.Equal("MultiTeach", teach.Text);
                rob1.Mechanism.SetJointValues(new double[] { 0.1, -0.9, 0.2, 0, 0, 1 }, true);
                Host.Click(teach);
                Host.Click(done);

                // Every task must render the same Path_1: sync on, two moves, sync off; and the
                // second taught target must sit on the tool's TCP within a summed error of 1e-9.
                string synchronized = "SyncMoveOn Ident_1 Task_1|MoveL pTarget_1 10 z50|MoveL pTarget_2 20 fine|SyncMoveOff Ident_2";
                Assert.All(station.Irc5Controllers[0].Tasks, task => Assert.Equal(synchronized, CreatePathsTests.Render(task, "Path_1")));
                Vector3 taught = rob1.Targets.First(t => t.Name == "pTarget_2").Transform.GlobalMatrix.t, tcp = rob1.ActiveTool.Frame.GlobalMatrix.t;
                Assert.True(Math.Abs(taught.x - tcp.x) + Math.Abs(taught.y - tcp.y) + Math.Abs(taught.z - tcp.z) < 1e-9);
                Assert.Equal("Teach new", teach.Text);
                Assert.False(done.Enabled);
            });
        }

        [Fact]
        public void DeletingATaughtPathOffersTheCleanUpOnceAndRemovesWhatWasTaught()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsTask rob1 = station.Irc5Controllers[0].Tasks[1];
                // ROB_1's active process teaches joint targets.
                Array.Reverse(Host.Field<RsProcessDefinition[]>(rob1, "m_processDefinitions"));
                MultiMoveControl window = OpenMultiTeach(station);
                // Two teach clicks, and pTarget_1 must be declared as a joint target.
                Host.Click(Host.Find<Button>(window, "btnMultiTeach"));
                Host.Click(Host.Find<Button>(window, "btnMultiTeach"));
                Assert.IsType<RsJointTarget>(rob1.FindDataDeclarationFromModuleScope("pTarget_1", ""));

                // Removing Path_1 from ROB_1 must raise exactly one prompt; its Yes takes Path_1,
                // the pTarget_ targets and the pTarget_1 declaration out of every task and sets
                // the button back to Teach new.
                Assert.Equal(1, AnswerYesOnce(() => rob1.PathProcedures.Remove(rob1.FindPathProcedureFromModuleScope("Path_1", ""))));

                Assert.All(station.Irc5Controllers[0].Tasks, task =>
                {
                    Assert.Null(task.FindPathProcedureFromModuleScope("Path_1", ""));
                    Assert.DoesNotContain(task.Targets, t => t.Name.StartsWith("pTarget_"));
                    Assert.Null(task.FindDataDeclarationFromModuleScope("pTarget_1", ""));
                });
                Assert.Equal("Teach new", Host.Find<Button>(window, "btnMultiTeach").Text);
            });
        }
    }
}
