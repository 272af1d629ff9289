// Stand-in for the host's (RobotStudio-like CAD host) station object model: station, controllers, mechanical units, mechanisms.
// Kinematics model: a mechanism has 6 joints, its joint values are its flange pose in its base frame: x, y, z (m), rz, ry, rx (rad, ZYX).
using System;
using System.IO;
using System.Linq;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum MechanismType
    {
        RobotArm,
        RobotPositioningSystem,
        ExternalAxis
    }

    public enum MechanicalUnitType
    {
        Robot,
        MechanicalUnit,
        Positioner,
        TrackMotion,
        TrackGantry
    }

    public struct Flange
    {
    }

    public class Station : Project
    {
        public Station()
        {
            Irc5Controllers = new ProjectObjectCollection<RsIrc5Controller>(this);
            GraphicComponents = new ProjectObjectCollection<GraphicComponent>(this);
            Attachments = new ProjectObjectCollection<Attachment>(this);
        }

        public event EventHandler Closed;

        public ProjectObjectCollection<RsIrc5Controller> Irc5Controllers { get; }

        public ProjectObjectCollection<GraphicComponent> GraphicComponents { get; }

        public ProjectObjectCollection<Attachment> Attachments { get; }

        public RsTask ActiveTask { get; set; }

        public GraphicComponent[] FindGraphicComponentsByType(Type type)
        {
            return GraphicComponents.Where(type.IsInstanceOfType).ToArray();
        }

        internal override void OnClosed()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class GraphicComponent : ProjectObject
    {
    }

    public class Attachment : ProjectObject
    {
        public Attachment(ProjectObject attachmentChild)
        {
            AttachmentChild = attachmentChild;
        }

        public ProjectObject AttachmentChild { get; }
    }

    public class RsIrc5Controller : ProjectObject
    {
        public RsIrc5Controller(string systemPath)
        {
            SystemPath = systemPath;
            Name = Path.GetFileName(systemPath);
            MechanicalUnits = new ProjectObjectCollection<RsMechanicalUnit>(this);
            Tasks = new ProjectObjectCollection<RsTask>(this);
        }

        public string SystemPath { get; }

        public ProjectObjectCollection<RsMechanicalUnit> MechanicalUnits { get; }

        public ProjectObjectCollection<RsTask> Tasks { get; }

        public RsMechanicalUnit[] FindMechanicalUnitsByMechanism(Mechanism mechanism)
        {
            return MechanicalUnits.Where(u => u.Mechanism == mechanism).ToArray();
        }

        public static RsMechanicalUnit[] FindMechanicalUnitsByTask(RsTask task)
        {
            RsIrc5Controller controller = task.Parent as RsIrc5Controller;
            if (controller == null)
            {
                return new RsMechanicalUnit[0];
            }
            return controller.MechanicalUnits.Where(u => u.Mechanism.Task == task).ToArray();
        }
    }

    public class RsMechanicalUnit : ProjectObject
    {
        public RsMechanicalUnit(string name, MechanicalUnitType type, Mechanism mechanism)
        {
            Name = name;
            MechanicalUnitType = type;
            Mechanism = mechanism;
        }

        public MechanicalUnitType MechanicalUnitType { get; }

        public Mechanism Mechanism { get; }

        public int[] GetActiveJoints()
        {
            return Mechanism.GetActiveJoints();
        }

        public int[] GetLogicalAxis()
        {
            int first = MechanicalUnitType == MechanicalUnitType.Robot ? 0 : 6;
            return GetActiveJoints().Select(j => first + j).ToArray();
        }
    }

    public class Mechanism : GraphicComponent
    {
        private double[] m_joints = new double[6];
        private double[] m_min = { -3, -3, -3, -2 * System.Math.PI, -2 * System.Math.PI, -2 * System.Math.PI };
        private double[] m_max = { 3, 3, 3, 2 * System.Math.PI, 2 * System.Math.PI, 2 * System.Math.PI };

        public Mechanism(string name, MechanismType type)
        {
            Name = name;
            MechanismType = type;
        }

        public MechanismType MechanismType { get; }

        public RsTask Task { get; set; }

        public Matrix4 BaseFrame { get; set; } = Transform.Identity;

        internal Matrix4 FlangeMatrix => BaseFrame * Pose(m_joints);

        public double[] GetJointValues()
        {
            return (double[])m_joints.Clone();
        }

        public void SetJointValues(double[] values, bool notifyChange)
        {
            double[] old = m_joints;
            m_joints = (double[])values.Clone();
            Project.UndoContext.Record(() => SetJointValues(old, notifyChange));
            if (notifyChange)
            {
                Raise(ProjectObjectChangeType.Modified);
            }
        }

        public void GetJointLimits(out double[] min, out double[] max)
        {
            min = (double[])m_min.Clone();
            max = (double[])m_max.Clone();
        }

        public void SetJointLimits(double[] min, double[] max)
        {
            m_min = (double[])min.Clone();
            m_max = (double[])max.Clone();
        }

        /// <summary>
        /// Unlike a real host's mechanism, which reports the joints it actually has, this stub
        /// returns joints 1 to 6 for every mechanism type. GetLogicalAxis then adds 0 for a Robot
        /// unit and 6 for any other unit type, so a positioner maps to logical axes 7 to 12.
        /// </summary>
        public int[] GetActiveJoints()
        {
            return new[] { 1, 2, 3, 4, 5, 6 };
        }

        public int[] GetConfiguration()
        {
            return GetConfiguration(m_joints);
        }

        public int[] GetConfiguration(double[] jointValues)
        {
            // The fourth configuration value is a fixed 0 here. Each of the other three is
            // floor(value / (π/2)), so a joint value of 2.0 gives 1 and −0.1 gives −1.
            return new[] { Quadrant(jointValues[0]), Quadrant(jointValues[3]), Quadrant(jointValues[5]), 0 };
        }

        public Flange[] GetFlanges()
        {
            return new[] { new Flange() };
        }

        // One solution per pose in this model, so the configuration flag changes nothing.
        public bool CalculateInverseKinematics(RsTarget target, RsToolData tool, bool useConfiguration, out double[] jointValues)
        {
            Matrix4 flange = target.Transform.GlobalMatrix * tool.Frame.Matrix.Inverse();
            Matrix4 pose = BaseFrame.Inverse() * flange;
            Vector3 euler = pose.EulerZYX;
            jointValues = new[] { pose.t.x, pose.t.y, pose.t.z, euler.z, euler.y, euler.x };
            for (int i = 0; i < jointValues.Length; i++)
            {
                if (jointValues[i] < m_min[i] || jointValues[i] > m_max[i])
                {
                    return false;
                }
            }
            return true;
        }

        private static Matrix4 Pose(double[] j)
        {
            return new Matrix4(new Vector3(j[0], j[1], j[2]), new Vector3(j[5], j[4], j[3]));
        }

        private static int Quadrant(double value)
        {
            return (int)System.Math.Floor(value / (System.Math.PI / 2));
        }
    }
}
