// The host's part: a station with one controller, two tool robots whose paths use a work object
// carried by a workpiece robot (positioner), and the positioner's own task.
using System;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs the single-threaded apartment on the UI thread. Main builds the
        /// station, makes it the active project, then blocks in Application.Run until the main
        /// window closes.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            AddinStart.AddinMain();
            Project.ActiveProject = BuildStation();
            Application.Run(UIEnvironment.MainWindow);
        }

        /// <summary>
        /// The positioner is added before the tool robots. Each tool robot's work object names the
        /// unit "STN_1", so that string must match the name the positioner is registered under.
        /// </summary>
        public static Station BuildStation()
        {
            Station station = new Station();
            RsIrc5Controller controller = new RsIrc5Controller("MultiMoveSystem");
            station.Irc5Controllers.Add(controller);

            Mechanism positioner = AddRobot(station, controller, "STN_1", "T_STN1", MechanismType.RobotPositioningSystem, new Vector3(1, 0, 0), 0);
            positioner.SetJointValues(new double[] { 0, 0, 0.8, 0, 0, 0 }, false);
            // The tool robots stand at y = -1 and y = 1, turned by +π/2 and -π/2 about z, so that
            // each one's local x axis points toward y = 0. The last argument puts ROB_1's path at
            // y = 0.1 and ROB_2's at y = -0.1 in the shared work object.
            AddToolRobot(station, controller, "ROB_1", "T_ROB1", new Vector3(0, -1, 0), Math.PI / 2, "Path_10", 0.1);
            AddToolRobot(station, controller, "ROB_2", "T_ROB2", new Vector3(0, 1, 0), -Math.PI / 2, "Path_20", -0.1);
            return station;
        }

        /// <summary>
        /// Creates the mechanism and sets its base frame to the position, turned by rz about z. It
        /// registers the mechanism three times under one name: as a station component, as a
        /// controller mechanical unit and as the owner of a new task.
        /// </summary>
        private static Mechanism AddRobot(Station station, RsIrc5Controller controller, string name, string taskName, MechanismType type, Vector3 position, double rz)
        {
            Mechanism mechanism = new Mechanism(name, type);
            mechanism.BaseFrame = new Matrix4(position, new Vector3(0, 0, rz));
            station.GraphicComponents.Add(mechanism);
            controller.MechanicalUnits.Add(new RsMechanicalUnit(name, MechanicalUnitType.Robot, mechanism));
            controller.Tasks.Add(new RsTask(taskName, mechanism));
            return mechanism;
        }

        private static void AddToolRobot(Station station, RsIrc5Controller controller, string name, string taskName, Vector3 position, double rz, string pathName, double y)
        {
            Mechanism robot = AddRobot(station, controller, name, taskName, MechanismType.RobotArm, position, rz);
            RsTask task = robot.Task;

            RsWorkObject wobj = new RsWorkObject { Name = "wobjPart" };
            // With no programmed user frame, the work object's frame is tied to the mechanical
            // unit named STN_1.
            wobj.UserFrameProgrammed = false;
            wobj.UserFrameMechanicalUnit = "STN_1";
            task.DataDeclarations.Add(wobj);
            task.ActiveWorkObject = wobj;

            RsToolData tool = new RsToolData { Name = "tGun" };
            tool.Frame.Matrix = new Matrix4(new Vector3(0, 0, 0.2), new Vector3(0, 0, 0));
            task.DataDeclarations.Add(tool);
            task.ActiveTool = tool;

            RsPathProcedure path = new RsPathProcedure(pathName);
            task.PathProcedures.Add(path);
            for (int i = 0; i < 4; i++)
            {
                // Names run from p10 to p40. For example, i = 2 gives "p" + 30 = "p30", whose
                // target sits at x = 0.2 on the given y, at z = 0.05, turned π about z.
                RsRobTarget robTarget = new RsRobTarget { Name = "p" + (i + 1) * 10 };
                task.DataDeclarations.Add(robTarget);
                RsTarget target = new RsTarget(wobj, robTarget);
                target.Transform.Matrix = new Matrix4(new Vector3(0.1 * i, y, 0.05), new Vector3(0, 0, Math.PI));
                task.Targets.Add(target);
                // The instruction refers to the work object, target and tool by name only, so
                // those declarations must keep the names given above.
                path.Instructions.Add(new RsMoveInstruction(task, "Move", "Default", MotionType.Linear, wobj.Name, robTarget.Name, tool.Name));
            }
            task.Targets[0].JumpTo(tool);
        }
    }
}
