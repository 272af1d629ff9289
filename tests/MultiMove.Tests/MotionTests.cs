/*
 * Drives the MultiMove window end to end on the UI thread: each test builds the example station,
 * opens the window through Host, works its controls by calling their On… handlers by name, and
 * checks robot joints, the status label and the message log. The private helpers hold the shared
 * steps: Open selects the first system, Pick and Menu copy a user's combo and button-menu choices,
 * At turns a task target into joint values by inverse kinematics, and Near compares joints within
 * 1e-9. Wait pumps the message loop, so timer-driven playback can advance between checks.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIOInternal.GUISupport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using QualeLia.MultiMove.API;
using Xunit;

namespace MultiMove.Tests
{
    public class MotionTests
    {
        /// <summary>
        /// Joint values that move a robot off its path, so that a later reset, restore or play
        /// shows up as a return to a target.
        /// </summary>
        private static readonly double[] Away = { 1, 1, 1, 0, 0, 0 };

        private static MultiMoveControl Open(Station station)
        {
            MultiMoveControl window = Host.Open(station);
            UltraComboEditor system = Host.Find<UltraComboEditor>(window, "cmbSelectedSystem");
            // Setting the index from code is followed by the commit event raised by hand, the
            // event a user's own choice raises, so the window loads the first system.
            system.SelectedIndex = 0;
            Host.Raise(system, "OnSelectionChangeCommitted", EventArgs.Empty);
            return window;
        }

        private static Mechanism Robot(Station station, string name)
        {
            // First throws when no component has the name, and the cast fails when the component
            // is not a Mechanism.
            return (Mechanism)station.GraphicComponents.First(g => g.Name == name);
        }

        // The joint values that put the robot's active tool on its task's target.
        private static double[] At(Mechanism robot, int target)
        {
            double[] joints;
            // The solve must succeed, so a target the robot cannot reach fails the test here
            // instead of handing back unset joints.
            Assert.True(robot.CalculateInverseKinematics(robot.Task.Targets[target], robot.Task.ActiveTool, false, out joints));
            return joints;
        }

        private static void Near(double[] expected, Mechanism robot)
        {
            // Zip pairs joints by position and stops at the shorter array; every difference must
            // be under 1e-9, and the robot's name is the failure message.
            Assert.True(expected.Zip(robot.GetJointValues(), (a, b) => Math.Abs(a - b)).All(d => d < 1e-9), robot.Name);
        }

        private static string Lamp(MultiMoveControl window)
        {
            // The status text the tests expect here is "No status", "OK", "Error" or "Canceled".
            return Host.Find<UltraLabel>(window, "lblPathStatus").Text;
        }

        private static void Wait(Func<bool> done)
        {
            // Polls up to 2000 times with 5 ms sleeps, about ten seconds plus message handling;
            // DoEvents lets the window's timers and handlers run while the test holds the UI
            // thread, and the final assert fails if the condition never came true.
            for (int i = 0; i < 2000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        private static void Pick(UltraComboEditor combo, string item)
        {
            // The drop-down is raised first, as a user opens the list; FindStringExact returns -1
            // when no item has exactly that text.
            Host.Raise(combo, "OnDropDown", EventArgs.Empty);
            combo.SelectedIndex = combo.FindStringExact(item);
            Host.Raise(combo, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        // Opens the menu by the button's arrow and picks the entry.
        private static void Menu(Button button, string entry)
        {
            // The press lands 2 pixels in from the right edge, on the arrow, before the click;
            // Hold presses at x = 2 instead, on the button body.
            Host.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, button.Width - 2, 2, 0));
            Host.Click(button);
            // First throws if no entry has that text; DoEvents lets the entry's work finish before
            // the test reads joints.
            button.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == entry).PerformClick();
            Application.DoEvents();
        }

        private static void Hold(Button button, Func<bool> until)
        {
            // One set of mouse arguments at (2, 2) serves for both press and release; Wait keeps
            // pumping messages so the held button keeps acting until the condition holds.
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            Host.Raise(button, "OnMouseDown", press);
            Wait(until);
            Host.Raise(button, "OnMouseUp", press);
        }

        [Fact]
        public void LockApplyMenuAndPlayQuestionSetTheStartPosition()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                Mechanism stn = Robot(station, "STN_1"), rob1 = Robot(station, "ROB_1"), rob2 = Robot(station, "ROB_2");
                // Captured before the window opens: the station's own joints, which Set start
                // position is expected to bring STN_1 back to.
                double[] stnStart = stn.GetJointValues();
                MultiMoveControl window = Open(station);
                Button play = Host.Find<Button>(window, "btnPlay");

                // STN_1 and ROB_2 are moved off first; after locking ROB_1 and applying, ROB_1 is
                // on its first target, STN_1 back on its captured start and ROB_2 on its first
                // target.
                stn.SetJointValues(new[] { 0.1, 0, 0.8, 0, 0, 0.3 }, true);
                rob2.SetJointValues(Away, true);
                Pick(Host.Find<UltraComboEditor>(window, "cmbLockMechanism"), "ROB_1");
                Host.Click(Host.Find<Button>(window, "btnSetStartPosition"));
                Near(At(rob1, 0), rob1);
                Near(stnStart, stn);
                Near(At(rob2, 0), rob2);

                // Each pair of menu entries saves and then restores: rob1 is moved to Away in
                // between and must come back to target 0.
                Menu(play, "Set start position");
                rob1.SetJointValues(Away, true);
                Menu(play, "Reset start position");
                Near(At(rob1, 0), rob1);
                Menu(play, "Close loop");
                rob1.SetJointValues(Away, true);
                Menu(play, "Restore close loop position");
                Near(At(rob1, 0), rob1);

                double[] moved = { 0, 0, 0.85, 0, 0, 0 };
                stn.SetJointValues(moved, true);
                // With the station moved, Play asks where to start; choosing the current position
                // keeps STN_1 at the moved values, and rob1 ends on target 3.
                Host.Modal(() => Host.Click(play), dialog =>
                {
                    Host.Click(Host.Find<RadioButton>(dialog, "rbCurrent"));
                    Host.Click(Host.Find<Button>(dialog, "btnOK"));
                });
                Wait(() => play.Text == "Play");
                Near(moved, stn);
                Near(At(rob1, 3), rob1);
            });
        }

        [Fact]
        public void ApplyReportsAToolRobotThatCannotReachItsFirstTarget()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                // Zero lower and upper limits on all six joints leave ROB_1 no range, so no start
                // pose is reachable with STN_1 locked; the failure is logged, and ROB_2 is still
                // put on its first target.
                Robot(station, "ROB_1").SetJointLimits(new double[6], new double[6]);
                MultiMoveControl window = Open(station);
                Pick(Host.Find<UltraComboEditor>(window, "cmbLockMechanism"), "STN_1");
                Host.Click(Host.Find<Button>(window, "btnSetStartPosition"));
                Assert.Equal("Could not move to the start position.", Host.Log().Last());
                Near(At(Robot(station, "ROB_2"), 0), Robot(station, "ROB_2"));
            });
        }

        [Fact]
        public void MotionGridsReadAndWriteEachRobotsOwnKinematics()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                MultiMoveControl window = Open(station);
                // The kinematics behind the window are read from its private field; entries 1 and
                // 2 are the ones checked against ROB_1 and ROB_2 below.
                CKT_KinematicsCollection kins = Host.Field<CKT_QualeLia>(window, "m_qualelia").KinematicsCollection;
                CKT_Kinematics rob1 = kins[1], rob2 = kins[2];
                // The three arrays run in parallel: combo g chooses the robot for grid g, and
                // columns[g] is the value column written, column 1 in the joint-weight grid and
                // column 2 in the others.
                string[] combos = { "cmbJointWeightRobot", "cmbTCPConstrainsRobot", "cmbToolToleranceRobots", "cmbToolOffsetRobots" };
                string[] grids = { "grdJointFreeze", "grdTCPFreeze", "grdToolTolerance", "grdToolOffset" };
                int[] columns = { 1, 2, 2, 2 };
                for (int g = 0; g < 4; g++)
                {
                    UltraComboEditor combo = Host.Find<UltraComboEditor>(window, combos[g]);
                    UltraGrid grid = Host.Find<UltraGrid>(window, grids[g]);
                    Pick(combo, "ROB_1");
                    // In every grid but the joint-weight one, cell 0 of the row is ticked before
                    // the value is typed.
                    if (g > 0)
                    {
                        Host.Edit(grid, grid.Rows[0].Cells[0], true);
                    }
                    Host.Edit(grid, grid.Rows[0].Cells[columns[g]], 30.0);
                    Pick(combo, "ROB_2");
                    // Switching to ROB_2 shows its own values, 100 for the weight and 0 elsewhere,
                    // and switching back shows 30, so each robot keeps its own edits.
                    Assert.Equal(g == 0 ? "100" : "0", grid.Rows[0].Cells[columns[g]].Text);
                    Pick(combo, "ROB_1");
                    Assert.Equal("30", grid.Rows[0].Cells[columns[g]].Text);
                }
                // The same 30 lands as: weight 30 → 0.3, TCP 30 → 0.03, tolerance 30 → 30·π/180
                // radians, offset 30 → -0.03 in x; ROB_2 keeps 1 and 0, and only ROB_1 has
                // constraints attached.
                Assert.Equal(new[] { 0.3, 1 }, new[] { rob1.GetWeightsAKS()[0], rob2.GetWeightsAKS()[0] });
                Assert.Equal(new[] { 0.03, 0 }, new[] { rob1.ConstraintsDesiredJointValues[0], rob2.ConstraintsDesiredJointValues[0] });
                Assert.True(rob1.ConstraintsAttached && !rob2.ConstraintsAttached);
                Assert.Equal(new[] { 30 * Math.PI / 180, 0 }, new[] { rob1.StartValuesTolerance[3], rob2.StartValuesTolerance[3] });
                Assert.Equal(new[] { -0.03, 0 }, new[] { rob1.ToolOffset.t.x, rob2.ToolOffset.t.x });

                Host.Click(Host.Find<Button>(window, "btnPickTCP"));
                // Pick TCP puts the active tool's global z times 1000, rounded to 3 places, into
                // row 2, column 2: a z of 0.5 would read 500.
                Assert.Equal(Math.Round(rob1.ParentMechanismAKS.Task.ActiveTool.Frame.GlobalMatrix.t.z * 1000, 3), Host.Find<UltraGrid>(window, "grdTCPFreeze").Rows[2].Cells[2].Value);
            });
        }

        [Fact]
        public void PlayStepsThroughTheComputedJointValues()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                Mechanism rob1 = Robot(station, "ROB_1");
                MultiMoveControl window = Open(station);
                Button play = Host.Find<Button>(window, "btnPlay");
                Assert.Equal("No status", Lamp(window));
                Host.Click(Host.Find<CheckBox>(window, "chkSimOnline"));
                // Speed 90 must give the play timer an interval of 11 ms.
                Host.Find<SliderEx>(window, "sldSimulationSpeed").Value = 90;
                Assert.Equal(11, Host.Field<System.Windows.Forms.Timer>(window, "m_Play").Interval);
                Host.Click(Host.Find<CheckBox>(window, "chkWatchLoopCloser"));
                rob1.SetJointValues(Away, true);
                int changes = 0;
                // Counts change events for rob1 only while the Play click runs; ten or more shows
                // the pose being updated online, and the button reads Pause while play goes on.
                ProjectObjectChangedEventHandler count = (sender, e) => changes += e.ChangedObject == rob1 ? 1 : 0;
                ProjectObject.ProjectObjectChanged += count;
                Host.Click(play);
                ProjectObject.ProjectObjectChanged -= count;
                Assert.True(changes >= 10);
                Assert.Equal("Pause", play.Text);

                // Play ends on the last target (index 3) with status OK; the backward and forward
                // steps move one target at a time, and stepping forward onto the end logs that the
                // end was reached.
                Wait(() => play.Text == "Play");
                Near(At(rob1, 3), rob1);
                Assert.Equal("OK", Lamp(window));
                Host.Click(Host.Find<Button>(window, "btnbwd"));
                Near(At(rob1, 2), rob1);
                Host.Click(Host.Find<Button>(window, "btnfwd"));
                Near(At(rob1, 3), rob1);
                Assert.Equal("End of path reached.", Host.Log().Last());
                // Each fast button is held until joint 1 exactly equals that joint at target 0,
                // then at target 3, so play must land on the computed values themselves.
                Hold(Host.Find<Button>(window, "btnFastbwd"), () => rob1.GetJointValues()[1] == At(rob1, 0)[1]);
                Hold(Host.Find<Button>(window, "btnFastfwd"), () => rob1.GetJointValues()[1] == At(rob1, 3)[1]);

                CKT_Simulation simulation = Host.Field<CKT_QualeLia>(window, "m_qualelia").Simulation;
                Assert.True(simulation.IsValid);
                UltraGrid offset = Host.Find<UltraGrid>(window, "grdToolOffset");
                Pick(Host.Find<UltraComboEditor>(window, "cmbToolOffsetRobots"), "ROB_1");
                Host.Edit(offset, offset.Rows[0].Cells[2], 30.0);
                // Editing the tool offset must mark the computed simulation invalid.
                Assert.False(simulation.IsValid);
            });
        }

        [Fact]
        public void PlayOnlineTurnsToCancelAndCancelRollsTheRobotsBack()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                Mechanism rob1 = Robot(station, "ROB_1");
                MultiMoveControl window = Open(station);
                Button play = Host.Find<Button>(window, "btnPlay");
                string cancelText = null;
                // This form timer ticks every 10 ms while Wait pumps messages; once rob1's joint 1
                // matches target 1 it stops itself, saves the button text and clicks Play again,
                // which at that moment is the cancel.
                System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer { Interval = 10 };
                cancel.Tick += (sender, e) =>
                {
                    if (rob1.GetJointValues()[1] == At(rob1, 1)[1])
                    {
                        cancel.Stop();
                        cancelText = play.Text;
                        Host.Click(play);
                    }
                };
                cancel.Start();
                Host.Click(play);
                // After the cancel the status reads Canceled, the saved text was Cancel, and rob1
                // has been rolled back to target 0.
                Wait(() => Lamp(window) == "Canceled");
                Assert.Equal("Cancel", cancelText);
                Near(At(rob1, 0), rob1);
            });
        }

        [Fact]
        public void OutOfReachTargetIsLoggedAndShownInTheMessageWindow()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                // An upper limit of 1.25 on ROB_2's second joint, with the other ranges at ±3 and
                // ±7, puts a target out of reach, so Play ends with a calculation failure logged
                // and the status Error.
                Robot(station, "ROB_2").SetJointLimits(new double[] { -3, -3, -3, -7, -7, -7 }, new[] { 3, 1.25, 3, 7, 7, 7 });
                MultiMoveControl window = Open(station);
                Button play = Host.Find<Button>(window, "btnPlay");
                Host.Click(play);
                Wait(() => play.Text == "Play");
                Assert.StartsWith("Calculation failed.", Host.Log().Last());
                Assert.Equal("Error", Lamp(window));

                // The message list is the first ListBox under the window's top-level control;
                // selecting its last entry and double-clicking it opens the detail dialog.
                ListBox log = Host.All<ListBox>(window.TopLevelControl).First();
                log.SelectedIndex = log.Items.Count - 1;
                Host.Modal(() => Host.Raise(log, "OnDoubleClick", EventArgs.Empty), dialog =>
                {
                    Assert.Equal("A target is out of reach.", Host.Find<Label>(dialog, "lblDescriptionHeader").Text);
                    UltraExplorerBar list = Host.Field<UltraExplorerBar>(dialog, "uebErrorList");
                    // Group items are read through the non-public List property by reflection; the
                    // expected string joins group 0 (the failing target) and group 1 (the failing
                    // joint), each with its item texts.
                    PropertyInfo items = typeof(ItemsCollection).GetProperty("List", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.Equal("Failing target: Task: T_ROB2, Path: Path_20, Target: p40 | ROB_2: Joint 2", string.Join(" | ", new[] { list.Groups[0], list.Groups[1] }.Select(
                        group => group.Text + ": " + string.Join(", ", ((IEnumerable)items.GetValue(group.Items)).Cast<UltraExplorerBarItem>().Select(item => item.Text)))));
                    dialog.Close();
                });
            });
        }

        [Fact]
        public void PlayWithPathsThatLostTheirMovesLogsAnError()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                MultiMoveControl window = Open(station);
                // Every instruction of every path in the controller's tasks is removed after the
                // window opens, and Play must then log Error as its latest line.
                foreach (RsPathProcedure path in station.Irc5Controllers[0].Tasks.SelectMany(task => task.PathProcedures))
                {
                    while (path.Instructions.Count > 0)
                    {
                        path.Instructions.Remove(path.Instructions[0]);
                    }
                }
                Host.Click(Host.Find<Button>(window, "btnPlay"));
                Wait(() => Host.Log().Last() == "Error");
            });
        }
    }
}
