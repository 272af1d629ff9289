/*
 * Checks the MultiMove add-in's logic classes, one group per region: path analysis, conversion
 * into MultiMove paths, the RAPID data those paths need, free-name searching, target writing, and
 * the parser and roles that feed the kinematics engine. Each test builds a new example station, so
 * its edits stay its own. Each test also runs its body through Host.Ui, which rethrows a failure
 * on the test's thread. Engine and SyncedPaths set up the shared inputs: an engine whose
 * kinematics follow the controller's unit order, and paths converted alike, so that only a test's
 * own edits make them differ. Every engine is created in a using block and is disposed when its
 * test ends.
 */
using System.Collections;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using QualeLia.MultiMove.API;
using Xunit;
using Role = QualeLia.MultiMove.API.CKT_Kinematics.eKT_KinRole;

namespace MultiMove.Tests
{
    // The add-in's logic classes on stations from the example host; on the UI thread, as the
    // window may listen to the host's change events.
    public class LogicTests
    {
        /// <summary>
        /// Adds one kinematics per mechanical unit, in the controller's order and with the role
        /// MechanismTools gives that unit, so engine index i stands for unit i. The caller owns the
        /// engine and must dispose it.
        /// </summary>
        private static CKT_QualeLia Engine(RsIrc5Controller controller)
        {
            CKT_QualeLia engine = new CKT_QualeLia();
            for (int i = 0; i < controller.MechanicalUnits.Count; i++)
            {
                engine.KinematicsCollection.Add(controller.MechanicalUnits[i].Mechanism, MechanismTools.GetKinematicRole(controller, i));
            }
            return engine;
        }

        #region AnalyzeTools

        // Path_10 and Path_20 of as many stations as needed, each made a MultiMove path alike.
        private static ArrayList SyncedPaths(int count)
        {
            ArrayList paths = new ArrayList();
            // Each pass builds a new station and converts the first path of every task that has
            // paths, all with start ID 10, step 10 and the same sync and task list names, so the
            // paths agree in every analysed property. Passes repeat until there are enough paths.
            // If each station yields two paths, count 3 takes two stations and GetRange drops the
            // fourth path.
            while (paths.Count < count)
            {
                foreach (RsTask task in Example.Program.BuildStation().Irc5Controllers[0].Tasks.Where(t => t.PathProcedures.Count > 0))
                {
                    MultiMoveTools.CreateMultiMovePath(task, task.PathProcedures[0], 10, 10, "sync1", "sync2", "tasks1", true, true);
                    paths.Add(task.PathProcedures[0]);
                }
            }
            return paths.GetRange(0, count);
        }

        /// <summary>
        /// Runs with two to four paths, so the analyses must compare more than a pair. Only the
        /// last path is edited, so each difference must be found against all the others.
        /// </summary>
        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void AnalyzePassesMatchingPathsAndReportsEachDifference(int count)
        {
            Host.Ui(() =>
            {
                ArrayList paths = SyncedPaths(count);
                Assert.All(new[] { AnalyzeTools.AnalyzeIDMatch(paths), AnalyzeTools.AnalyzeMotionInstructionCount(paths), AnalyzeTools.AnalyzeTaskList(paths),
                    AnalyzeTools.AnalyzeSyncIdent(paths), AnalyzeTools.AnalyzeZoneData(paths) }, m => Assert.Equal(AnalyzeMessage.Ok, m));

                // A converted path holds SyncMoveOn at index 0, then the moves, then SyncMoveOff
                // at the end. That is why TaskList is changed on the first instruction, SyncID on
                // the last, and ID and Zone on moves in between.
                RsInstructionCollection last = ((RsPathProcedure)paths[count - 1]).Instructions;
                last[2].InstructionArguments["ID"].Value = "99";
                // The edits accumulate, but each assertion reads only the analysis of its own
                // property, so the earlier changes must not alter its result.
                Assert.Equal(AnalyzeMessage.IdMissmatch, AnalyzeTools.AnalyzeIDMatch(paths));
                last[3].InstructionArguments["Zone"].Value = "z10";
                Assert.Equal(AnalyzeMessage.ZoneDataDiffer, AnalyzeTools.AnalyzeZoneData(paths));
                last[0].InstructionArguments["TaskList"].Value = "tasks2";
                Assert.Equal(AnalyzeMessage.TaskListNameDiffer, AnalyzeTools.AnalyzeTaskList(paths));
                last[last.Count - 1].InstructionArguments["SyncID"].Value = "sync3";
                Assert.Equal(AnalyzeMessage.SyncIdentNameDiffer, AnalyzeTools.AnalyzeSyncIdent(paths));
                // Removing a move is left for last because it shifts the indices that the earlier
                // edits rely on.
                last.Remove(last[1]);
                Assert.Equal(AnalyzeMessage.SyncedInstructionCountDiffer, AnalyzeTools.AnalyzeMotionInstructionCount(paths));
            });
        }

        #endregion

        #region MultiMoveTools

        [Fact]
        public void CreateMultiMovePathWrapsTheMovesInSyncMoveOnAndOff()
        {
            Host.Ui(() =>
            {
                RsIrc5Controller controller = Example.Program.BuildStation().Irc5Controllers[0];
                RsTask task = controller.Tasks[1];
                RsPathProcedure path = task.PathProcedures[0];
                foreach (RsInstruction move in path.Instructions)
                {
                    // CONC is switched on before converting, so the check below shows that the
                    // conversion switches it off on every move.
                    move.InstructionArguments["CONC"].Enabled = true;
                }
                // Start ID 100 with step 5 numbers the four moves 100, 105, 110 and 115. With both
                // flags true, SyncMoveOn and SyncMoveOff are placed around them.
                MultiMoveTools.CreateMultiMovePath(task, path, 100, 5, "sync1", "sync2", "tasks1", true, true);

                RsInstruction[] all = path.Instructions.ToArray();
                RsInstruction[] moves = all.Skip(1).Take(4).ToArray();
                Assert.Equal(new[] { "SyncMoveOn", "MoveL", "MoveL", "MoveL", "MoveL", "SyncMoveOff" }, all.Select(i => i.Name));
                Assert.Equal(new[] { "sync1", "tasks1", "sync2" }, new[] { all[0].InstructionArguments["SyncID"].Value, all[0].InstructionArguments["TaskList"].Value, all[5].InstructionArguments["SyncID"].Value });
                Assert.Equal(new[] { "100", "105", "110", "115" }, moves.Select(m => m.InstructionArguments["ID"].Value));
                Assert.Equal(new[] { "z50", "z50", "z50", "fine" }, moves.Select(m => m.InstructionArguments["Zone"].Value));
                Assert.All(moves, m => Assert.False(m.InstructionArguments["CONC"].Enabled));

                RsPathProcedure other = controller.Tasks[2].PathProcedures[0];
                // With both flags false, no SyncMoveOn or SyncMoveOff is added, so the path keeps
                // only its MoveL instructions.
                MultiMoveTools.CreateMultiMovePath(controller.Tasks[2], other, 100, 5, "sync1", "sync2", "tasks1", false, false);
                Assert.All(other.Instructions, i => Assert.Equal("MoveL", i.Name));
            });
        }

        [Fact]
        public void PathMovedByOnlyWhenEachMovesWorkObjectIsCarried()
        {
            Host.Ui(() =>
            {
                RsTask task = Example.Program.BuildStation().Irc5Controllers[0].Tasks[1];
                RsPathProcedure path = task.PathProcedures[0];
                Assert.True(MultiMoveTools.PathMovedBy(path));
                // A work object the task does not declare is not known to be carried.
                path.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", MotionType.Linear, "wobjTable", "p10", "tGun"));
                Assert.False(MultiMoveTools.PathMovedBy(path));
            });
        }

        #endregion

        #region DataTools

        [Fact]
        public void DataToolsWriteOneTaskListAndSyncIdentIntoEachEnabledTask()
        {
            Host.Ui(() =>
            {
                RsIrc5Controller controller = Example.Program.BuildStation().Irc5Controllers[0];
                RsTask[] tasks = controller.Tasks.Take(2).ToArray();
                // The task names become one nested array literal, one inner array per task, in
                // list order. A list of RsTask objects and a list of their names must give the
                // same text.
                string expression = DataTools.BuildTasksData(new ArrayList(tasks));
                Assert.Equal("[[\"T_STN1\"],[\"T_ROB1\"]]", expression);
                Assert.Equal(expression, DataTools.BuildTasksData(new ArrayList(tasks.Select(t => t.Name).ToArray())));

                using (CKT_QualeLia engine = Engine(controller))
                {
                    // Disabling the third kinematics leaves the third task out. The collection
                    // then gives the same two-task expression, and the data goes only into the
                    // first two tasks, as the last check confirms.
                    engine.KinematicsCollection[2].Enabled = false;
                    Assert.Equal(expression, DataTools.BuildTasksData(engine.KinematicsCollection));
                    Assert.True(DataTools.AddTasksListToTask(engine.KinematicsCollection, "tasks1", expression));
                    Assert.True(DataTools.AddSyncIdentToTasks(engine.KinematicsCollection, "sync1"));
                }
                foreach (RsTask task in tasks)
                {
                    RsGenericDataDeclaration list = DataTools.SearchTaskList(task, expression);
                    RsGenericDataDeclaration sync = (RsGenericDataDeclaration)task.FindDataDeclarationFromModuleScope("sync1", "");
                    // The task list is a constant with one dimension, sized to the number of tasks
                    // in the expression: 2 here.
                    Assert.Equal(("tasks1", "Tasks", RapidStorageType.Constant, 2), (list.Name, list.DataType, list.StorageType, list.Dimensions.Single()));
                    Assert.Equal("SyncIdent", sync.DataType);
                }
                Assert.Empty(controller.Tasks[2].FindDataDeclarationsByType(typeof(RsGenericDataDeclaration)));
            });
        }

        #endregion

        #region SearchTools

        [Fact]
        public void SearchToolsGiveTheFirstFreeIndexAfterExistingNames()
        {
            Host.Ui(() =>
            {
                RsIrc5Controller controller = Example.Program.BuildStation().Irc5Controllers[0];
                // Declaring sync1 and sync2 in every task makes 3 the first free sync index,
                // whether one task, the whole controller or the engine's tasks are searched.
                foreach (RsTask task in controller.Tasks)
                {
                    task.DataDeclarations.Add(new RsGenericDataDeclaration("sync1", "SyncIdent"));
                    task.DataDeclarations.Add(new RsGenericDataDeclaration("sync2", "SyncIdent"));
                }
                RsTask rob1 = controller.Tasks[1];
                // With Path_1 added beside the existing Path_10, the free path index is expected
                // to be 2, not 11. The search counts up to the first unused number rather than
                // going one past the highest.
                rob1.PathProcedures.Add(new RsPathProcedure("Path_1"));

                Assert.Equal(3, SearchTools.FindFreeDataDeclarationIndex(rob1, "sync"));
                Assert.Equal(3, SearchTools.FindFreeDataDeclarationIndex(controller, "sync"));
                Assert.Equal(3, SearchTools.FindFreeIndex(controller, "sync"));
                Assert.Equal(2, SearchTools.FindFreePathIndex(rob1, "Path_"));
                using (CKT_QualeLia engine = Engine(controller))
                {
                    Assert.Equal(3, SearchTools.FindFreeSyncIdentIndex(engine.KinematicsCollection, "sync"));
                }
            });
        }

        #endregion

        #region TargetTools

        // ROB_1's task also drives a track of two mechanical units; the track follows Path_10, ended by a circular move.
        [Fact]
        public void TargetToolsTakeTheWeightedUnitsAxesAndTheCirclePointOfACircularMove()
        {
            Host.Ui(() =>
            {
                RsIrc5Controller controller = Example.Program.BuildStation().Irc5Controllers[0];
                RsTask task = controller.Tasks[1];
                RsPathProcedure path = task.PathProcedures[0];
                // Appends a circular move with circle point p20 and end point p30, so the last
                // move the engine plans is circular.
                path.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", "wobjPart", "p20", "p30", "tGun"));
                // Both track units share one mechanism bound to ROB_1's task. The engine below
                // holds only this mechanism, in the tool role, and Add returns its index.
                Mechanism track = new Mechanism("TRACK", MechanismType.ExternalAxis) { Task = task };
                controller.MechanicalUnits.Add(new RsMechanicalUnit("TRACK_1", MechanicalUnitType.TrackMotion, track));
                controller.MechanicalUnits.Add(new RsMechanicalUnit("TRACK_2", MechanicalUnitType.TrackMotion, track));

                using (CKT_QualeLia engine = new CKT_QualeLia())
                {
                    CKT_Kinematics kin = engine.KinematicsCollection[engine.KinematicsCollection.Add(track, Role.kinRoleTool)];
                    // Feeds the path to the engine with default motion data. Perform runs the
                    // calculation before GenerateCreatePathsData reads out the planned moves.
                    UserParser parser = new UserParser(path) { UserParserData = CKT_IPOSetup.SKT_IMotionData.Defaults };
                    kin.PathCollection.Add(parser, parser.UserParserData);
                    engine.Calculation.Perform();
                    engine.Simulation.GenerateCreatePathsData(out CKT_CreatePathData[] data);
                    // The track is the only kinematics, so data[0] is its result, and the last
                    // move in it is the circular one.
                    CKT_CreatePathData.CKT_MoveInstruction circle = data[0].MoveInstructionList.Last();

                    // The end point's target p30 is expected to get the axis values at ToPoint,
                    // and the circle point's target p20 those at CirPoint. In each case the first
                    // entry of the engine's joint values is the one compared.
                    TargetTools.SetRobTargetExtValues(path, path.Instructions.Count - 1, kin, circle);
                    Assert.Equal(circle.JointValues_ToPoint[0], ((RsRobTarget)task.FindDataDeclarationFromModuleScope("p30", "")).ExternalAxes.GetAxisValues());
                    Assert.Equal(circle.JointValues_CirPoint[0], ((RsRobTarget)task.FindDataDeclarationFromModuleScope("p20", "")).ExternalAxes.GetAxisValues());
                    Assert.Equal(circle.JointValues_ToPoint[0], TargetTools.CreateJointTarget(kin, circle, "jTrack").ExternalAxes.GetAxisValues());

                    // With the workpiece role, the new target must sit at the circle point frame
                    // mapped through the inverse of the returned work object's object frame times
                    // its user frame. This is checked per coordinate to within 1e-9.
                    kin.KinRole = Role.kinRoleWorkpice;
                    RsRobTarget made = TargetTools.CreateRsTarget(kin, circle, "pCircle", true, out RsWorkObject wobj, out RsToolData tool);
                    Vector3 placed = task.FindTargetsByRobTarget(made)[0].Transform.GlobalMatrix.t;
                    Vector3 expected = ((wobj.ObjectFrame.Matrix * wobj.UserFrame.Matrix).Inverse() * circle.Frame_CirPoint).t;
                    Assert.All(new[] { placed.x - expected.x, placed.y - expected.y, placed.z - expected.z }, d => Assert.Equal(0, d, 1e-9));
                }
            });
        }

        #endregion

        #region UserParser

        [Fact]
        public void UserParserGivesTheEngineEachMoveOfThePath()
        {
            Host.Ui(() =>
            {
                RsIrc5Controller controller = Example.Program.BuildStation().Irc5Controllers[0];
                RsTask task = controller.Tasks[1];
                RsPathProcedure path = task.PathProcedures[0];
                // Add with null as its second argument is expected to put the joint move to p40
                // first, while the plain Add appends the circular move. Together with the path's
                // four linear moves, this gives J, L, L, L, L, C.
                path.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", MotionType.Joint, "wobjPart", "p40", "tGun"), null);
                path.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", "wobjPart", "p20", "p30", "tGun"));

                using (CKT_QualeLia engine = Engine(controller))
                {
                    CKT_PathCollection paths = engine.KinematicsCollection[1].PathCollection;
                    UserParser parser = new UserParser(path) { UserParserData = CKT_IPOSetup.SKT_IMotionData.Defaults };
                    CKT_Path parsed = paths[paths.Add(parser, parser.UserParserData)];
                    Assert.Equal(("Path_10", CKT_Path.eKT_Status.KT_Path_Ok), (parsed.Name, parsed.Status));
                    // Assert.Same checks identity, so the parser must hand over the task's own
                    // target object, not an equal copy.
                    Assert.Same(task.Targets[3], paths.FirstRsTarget);

                    engine.Calculation.Perform();
                    engine.Simulation.GenerateCreatePathsData(out CKT_CreatePathData[] data);
                    // Each planned move is coded C for circular, L for linear and J otherwise, and
                    // only ROB_1's result is read.
                    Assert.Equal("JLLLLC", string.Concat(data.First(d => d.ParentKinematics.NameAKS == "ROB_1").MoveInstructionList
                        .Select(m => m.IsMTCircular ? 'C' : m.IsMTLinear ? 'L' : 'J')));
                }
            });
        }

        #endregion

        #region MechanismTools and Systems

        [Fact]
        public void ToolRobotOnlyWhenAnotherUnitCarriesItsWorkObject()
        {
            Host.Ui(() =>
            {
                Station station = Example.Program.BuildStation();
                RsIrc5Controller controller = station.Irc5Controllers[0];
                // IsMultiMoveSystem takes only a system name, so the station is made the active
                // project first.
                Project.ActiveProject = station;
                Role[] Roles() => Enumerable.Range(0, 3).Select(i => MechanismTools.GetKinematicRole(controller, i)).ToArray();
                // At first the first unit has the workpiece role, both robots have the tool role,
                // and the system counts as configured.
                Assert.Equal(new[] { Role.kinRoleWorkpice, Role.kinRoleTool, Role.kinRoleTool }, Roles());
                Assert.Equal(Systems.SystemType.MultiConfigured, Systems.IsMultiMoveSystem("MultiMoveSystem"));

                ((RsWorkObject)controller.Tasks[2].FindDataDeclarationFromModuleScope("wobjPart", "")).UserFrameMechanicalUnit = "ROB_2";
                // Once ROB_2 moves the third task's work object, the third unit takes the
                // workpiece role and the system no longer counts as configured.
                Assert.Equal(new[] { Role.kinRoleWorkpice, Role.kinRoleTool, Role.kinRoleWorkpice }, Roles());
                Assert.Equal(Systems.SystemType.MultiNotConfigured, Systems.IsMultiMoveSystem("MultiMoveSystem"));
                ((RsWorkObject)controller.Tasks[1].FindDataDeclarationFromModuleScope("wobjPart", "")).UserFrameProgrammed = true;
                // A programmed user frame on the second task's work object likewise gives the
                // second unit the workpiece role, which leaves no tool.
                Assert.All(Roles(), r => Assert.Equal(Role.kinRoleWorkpice, r));
                Assert.Equal(Systems.SystemType.MultiNotConfigured, Systems.IsMultiMoveSystem("MultiMoveSystem"));
            });
        }

        #endregion
    }
}
