using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace MultiMove.Tests
{
    /// <summary>
    /// Each test opens a fresh window through the MultiMove command and picks the system as a
    /// person would before doing anything else.
    /// </summary>
    public class CreatePathsTests
    {
        internal static MultiMoveControl Open(Station station)
        {
            MultiMoveControl window = Host.Open(station);
            UltraComboEditor system = Host.Find<UltraComboEditor>(window, "cmbSelectedSystem");
            // Setting SelectedIndex in code is not a user commit, so the commit handler is raised
            // by hand, as a person's choice would raise it.
            system.SelectedIndex = system.FindStringExact("MultiMoveSystem");
            Host.Raise(system, "OnSelectionChangeCommitted", EventArgs.Empty);
            return window;
        }

        // Each instruction: its name and the values of its enabled arguments among those shown.
        internal static string Render(RsTask task, string path)
        {
            // Values come out in this list's order, not the instruction's own, so a circular move
            // renders as "MoveC pTarget_3 pTarget_4 30 z50": CirPoint, ToPoint, ID, Zone.
            // Arguments not listed here, or disabled, never show.
            string[] shown = { "SyncID", "TaskList", "CONC", "CirPoint", "ToPoint", "ID", "Zone" };
            return string.Join("|", task.FindPathProcedureFromModuleScope(path, "").Instructions.Select(i =>
                string.Join(" ", new[] { i.Name }.Concat(shown.Select(n => i.InstructionArguments[n]).Where(a => a != null && a.Enabled).Select(a => a.Value)))));
        }

        private static MultiMoveControl PlayThenCreate(Station station, Action<MultiMoveControl> setUp = null)
        {
            MultiMoveControl window = Open(station);
            setUp?.Invoke(window);
            Button play = Host.Find<Button>(window, "btnPlay");
            Host.Click(play);
            // Waits until the play button reads "Play" again, pumping messages between 5 ms sleeps
            // for at most 2000 rounds. Creation is clicked whether or not that happened.
            for (int i = 0; i < 2000 && play.Text != "Play"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Host.Click(Host.Find<Button>(window, "btnCreatePaths"));
            return window;
        }

        [Fact]
        public void CreatePathsWritesOneSynchronizedPathIntoEachTask()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsTask stn = station.Irc5Controllers[0].Tasks[0], rob1 = station.Irc5Controllers[0].Tasks[1], rob2 = station.Irc5Controllers[0].Tasks[2];
                RsInstructionCollection moves = rob1.PathProcedures[0].Instructions;
                // rob1's path is rebuilt with a joint move and a circular move, so the created
                // path must keep MoveJ and MoveC rather than only linear moves.
                moves.Remove(moves[1]);
                moves.Remove(moves[1]);
                moves.Add(new RsMoveInstruction(rob1, "Move", "Default", MotionType.Joint, "wobjPart", "p20", "tGun"), moves[0]);
                moves.Add(new RsMoveInstruction(rob1, "Move", "Default", "wobjPart", "p30", "p40", "tGun"), moves[1]);
                // The circle point lines up with the work object origin and the end point, not with the start point.
                rob1.Targets[2].Transform.Matrix = new Matrix4(new Vector3(0.15, 0.05, 0.025), new Vector3(0, 0, Math.PI));

                MultiMoveControl window = PlayThenCreate(station);

                ProgressBar progress = Host.Find<ProgressBar>(window, "pgbCreate");
                // The bar ends full: its value equals its maximum.
                Assert.Equal(12, progress.Maximum);
                Assert.Equal(12, progress.Value);
                Assert.Equal("wobj0", Host.Find<UltraComboEditor>(window, "cmbWorpieceWobj").Text);
                Assert.Equal("tool0", Host.Find<UltraComboEditor>(window, "cmbWorkpieceTCP").Text);
                // IDs 10 to 40 pair the moves across tasks, and only the last point is fine.
                // rob1's MoveC takes two targets, so its path runs to pTarget_5 while the others
                // stop at pTarget_4.
                Assert.Equal("SyncMoveOn Ident_1 Task_1|MoveL pTarget_1 10 z50|MoveL pTarget_2 20 z50|MoveL pTarget_3 30 z50|MoveL pTarget_4 40 fine|SyncMoveOff Ident_2", Render(stn, "Path_1"));
                Assert.Equal("SyncMoveOn Ident_1 Task_1|MoveL pTarget_1 10 z50|MoveJ pTarget_2 20 z50|MoveC pTarget_3 pTarget_4 30 z50|MoveL pTarget_5 40 fine|SyncMoveOff Ident_2", Render(rob1, "Path_1"));
                Assert.Equal(Render(stn, "Path_1"), Render(rob2, "Path_1"));
                foreach (RsTask task in new[] { stn, rob1, rob2 })
                {
                    Assert.NotNull(task.FindDataDeclarationFromModuleScope("Ident_2", ""));
                    // Every task declares the same task list, naming all three tasks in controller
                    // order.
                    Assert.Equal("[[\"T_STN1\"],[\"T_ROB1\"],[\"T_ROB2\"]]", ((RsGenericDataDeclaration)task.FindDataDeclarationFromModuleScope("Task_1", "")).InitialExpression);
                }
                // The created first target keeps the taught translation, within 1e-9 summed over
                // x, y and z.
                Vector3 made = rob1.Targets.First(t => t.Name == "pTarget_1").Transform.Matrix.t, taught = rob1.Targets[0].Transform.Matrix.t;
                Assert.True(Math.Abs(made.x - taught.x) + Math.Abs(made.y - taught.y) + Math.Abs(made.z - taught.z) < 1e-9);

                // A second creation takes fresh names instead of reusing the first: Ident_3,
                // Path_2, and target numbering that goes on from pTarget_5 in the station task.
                Host.Click(Host.Find<Button>(window, "btnCreatePaths"));
                Assert.StartsWith("SyncMoveOn Ident_3 Task_1|MoveL pTarget_5 10 z50|", Render(stn, "Path_2"));
            });
        }

        [Fact]
        public void CreatePathsWritesAnExternalAxisIntoTheTargetsOfTheRobotSharingItsTask()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsTask rob1 = station.Irc5Controllers[0].Tasks[1];
                // The track shares rob1's task with a joint value of 0.5. Its targets must carry
                // that 0.5 as their first external axis value.
                Mechanism track = new Mechanism("TRACK", MechanismType.ExternalAxis) { Task = rob1 };
                track.SetJointValues(new double[] { 0.5, 0, 0, 0, 0, 0 }, false);
                station.GraphicComponents.Add(track);
                station.Irc5Controllers[0].MechanicalUnits.Add(new RsMechanicalUnit("TRACK", MechanicalUnitType.TrackMotion, track));

                PlayThenCreate(station, window =>
                {
                    Infragistics.Win.UltraWinGrid.UltraGrid robots = Host.Find<Infragistics.Win.UltraWinGrid.UltraGrid>(window, "grdRobots");
                    // The fourth row of the robots grid is chosen as Workpiece from its value list
                    // before playing.
                    Host.Edit(robots, robots.Rows[3].Cells[1], "Workpiece", true);
                });

                string synchronized = "SyncMoveOn Ident_1 Task_1|MoveL pTarget_1 10 z50|MoveL pTarget_2 20 z50|MoveL pTarget_3 30 z50|MoveL pTarget_4 40 fine|SyncMoveOff Ident_2";
                Assert.All(station.Irc5Controllers[0].Tasks, task => Assert.Equal(synchronized, Render(task, "Path_1")));
                Assert.All(new[] { "pTarget_1", "pTarget_4" }, name => Assert.Equal(0.5, ((RsRobTarget)rob1.FindDataDeclarationFromModuleScope(name, "")).ExternalAxes.GetAxisValues()[0]));
            });
        }

        [Fact]
        public void CreatePathsRefusesAToolRobotWhoseWorkObjectIsNotCarried()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsTask rob2 = station.Irc5Controllers[0].Tasks[2];
                // No mechanical unit carries wobj0, so rob2 has no carried work object and
                // creation must refuse.
                rob2.ActiveWorkObject = (RsWorkObject)rob2.FindDataDeclarationFromModuleScope("wobj0", "");

                MultiMoveControl window = PlayThenCreate(station);

                string error = "Task T_ROB2: the active work object wobj0 is not carried by another mechanical unit.";
                Assert.Equal(error, Host.Field<ErrorProvider>(window, "m_ErrorProvider").GetError(Host.Find<Button>(window, "btnCreatePaths")));
                Assert.Equal(error, Host.Log().Last());
                // A refused creation writes no Path_1 into any task.
                Assert.All(station.Irc5Controllers[0].Tasks, task => Assert.Null(task.FindPathProcedureFromModuleScope("Path_1", "")));
                // Renaming a path in the station turns the path grid's update button red.
                station.Irc5Controllers[0].Tasks[1].PathProcedures[0].Name = "Path_12";
                Assert.Equal(System.Drawing.Color.Red, Host.Find<Button>(window, "btnUpDatePathGrid").BackColor);

                UltraTextEditor prefix = Host.Find<UltraTextEditor>(window, "txtToolPathPrefix");
                // An empty path prefix disables creation, and setting one again enables it.
                prefix.Text = "";
                Assert.False(Host.Find<Button>(window, "btnCreatePaths").Enabled);
                prefix.Text = "Path_";
                Assert.True(Host.Find<Button>(window, "btnCreatePaths").Enabled);
            });
        }
    }
}
