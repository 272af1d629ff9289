// Stand-in for the host's (RobotStudio-like CAD host) RAPID data and targets: work objects, tools, robtargets, jointtargets.
// Frames are computed on read: a work object whose user frame is carried by a mechanical unit follows that unit's flange.
using System;
using System.Linq;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum RapidStorageType
    {
        Variable,
        Persistent,
        Constant,
        Task
    }

    public enum ConfigurationStatus
    {
        NotCalculated,
        Store
    }

    public class Transform
    {
        private readonly ProjectObject m_owner;
        private readonly Func<Matrix4> m_parent;
        private Matrix4 m_matrix = Identity;

        internal Transform(ProjectObject owner, Func<Matrix4> parent)
        {
            m_owner = owner;
            m_parent = parent;
        }

        internal static Matrix4 Identity => new Matrix4(new Vector3(), new Vector3());

        public Matrix4 Matrix
        {
            get { return m_matrix; }
            set { Matrix4 old = m_matrix; m_matrix = value; m_owner.Changed(() => Matrix = old); }
        }

        public Matrix4 GlobalMatrix
        {
            get { return m_parent() * m_matrix; }
            set { Matrix = m_parent().Inverse() * value; }
        }
    }

    public abstract class RsDataDeclaration : ProjectObject
    {
    }

    public class RsGenericDataDeclaration : RsDataDeclaration
    {
        private RapidStorageType m_storageType;
        private string m_initialExpression = "";

        public RsGenericDataDeclaration(string name, string dataType)
            : this(name, dataType, new int[0])
        {
        }

        public RsGenericDataDeclaration(string name, string dataType, int[] dimensions)
        {
            Name = name;
            DataType = dataType;
            Dimensions = dimensions;
        }

        public string DataType { get; }

        public int[] Dimensions { get; }

        public RapidStorageType StorageType
        {
            get { return m_storageType; }
            set { RapidStorageType old = m_storageType; m_storageType = value; Changed(() => StorageType = old); }
        }

        public string InitialExpression
        {
            get { return m_initialExpression; }
            set { string old = m_initialExpression; m_initialExpression = value; Changed(() => InitialExpression = old); }
        }
    }

    public class RsWorkObject : RsDataDeclaration
    {
        private bool m_robotHold;
        private bool m_userFrameProgrammed = true;
        private string m_userFrameMechanicalUnit = "";

        public RsWorkObject()
        {
            UserFrame = new Transform(this, CarrierFrame);
            ObjectFrame = new Transform(this, () => UserFrame.GlobalMatrix);
        }

        public Transform UserFrame { get; }

        public Transform ObjectFrame { get; }

        public bool RobotHold
        {
            get { return m_robotHold; }
            set { bool old = m_robotHold; m_robotHold = value; Changed(() => RobotHold = old); }
        }

        public bool UserFrameProgrammed
        {
            get { return m_userFrameProgrammed; }
            set { bool old = m_userFrameProgrammed; m_userFrameProgrammed = value; Changed(() => UserFrameProgrammed = old); }
        }

        public string UserFrameMechanicalUnit
        {
            get { return m_userFrameMechanicalUnit; }
            set { string old = m_userFrameMechanicalUnit; m_userFrameMechanicalUnit = value; Changed(() => UserFrameMechanicalUnit = old); }
        }

        private Matrix4 CarrierFrame()
        {
            RsIrc5Controller controller = Parent?.Parent as RsIrc5Controller;
            RsMechanicalUnit unit = controller?.MechanicalUnits.FirstOrDefault(u => u.Name == m_userFrameMechanicalUnit);
            if (m_userFrameProgrammed || unit == null)
            {
                return Transform.Identity;
            }
            return unit.Mechanism.FlangeMatrix;
        }
    }

    public class RsToolData : RsDataDeclaration
    {
        public RsToolData()
        {
            Frame = new Transform(this, () => (Parent as RsTask)?.Mechanism.FlangeMatrix ?? Transform.Identity);
        }

        public Transform Frame { get; }
    }

    public class RsRobTarget : RsDataDeclaration
    {
        private int[] m_configurationData = new int[4];
        private ConfigurationStatus m_configurationStatus;

        public int[] ConfigurationData
        {
            get { return m_configurationData; }
            set { int[] old = m_configurationData; m_configurationData = value; Changed(() => ConfigurationData = old); }
        }

        public ConfigurationStatus ConfigurationStatus
        {
            get { return m_configurationStatus; }
            set { ConfigurationStatus old = m_configurationStatus; m_configurationStatus = value; Changed(() => ConfigurationStatus = old); }
        }

        public ExternalAxisValues ExternalAxes { get; private set; }

        public void SetExternalAxes(ExternalAxisValues values, bool notifyChange)
        {
            ExternalAxisValues old = ExternalAxes;
            ExternalAxes = values;
            Project.UndoContext.Record(() => SetExternalAxes(old, true));
            if (notifyChange)
            {
                Raise(ProjectObjectChangeType.Modified);
            }
        }
    }

    public class RsJointTarget : RsDataDeclaration
    {
        public RobotAxisValues RobotAxes { get; private set; }

        public ExternalAxisValues ExternalAxes { get; private set; }

        public void SetRobotAxes(RobotAxisValues values, bool notifyChange)
        {
            RobotAxisValues old = RobotAxes;
            RobotAxes = values;
            Project.UndoContext.Record(() => SetRobotAxes(old, true));
            if (notifyChange)
            {
                Raise(ProjectObjectChangeType.Modified);
            }
        }

        public void SetExternalAxes(ExternalAxisValues values, bool notifyChange)
        {
            ExternalAxisValues old = ExternalAxes;
            ExternalAxes = values;
            Project.UndoContext.Record(() => SetExternalAxes(old, true));
            if (notifyChange)
            {
                Raise(ProjectObjectChangeType.Modified);
            }
        }
    }

    public struct ExternalAxisValues
    {
        private double[] m_values;

        public double[] GetAxisValues()
        {
            return m_values != null ? (double[])m_values.Clone() : Enumerable.Repeat(9E9, 6).ToArray();
        }

        public static void SetAxisValues(ref ExternalAxisValues values, double[] axisValues)
        {
            values.m_values = (double[])axisValues.Clone();
        }
    }

    public struct RobotAxisValues
    {
        private double[] m_values;

        public double[] GetAxisValues()
        {
            return m_values != null ? (double[])m_values.Clone() : new double[6];
        }

        public static void SetAxisValues(ref RobotAxisValues values, double[] jointValues, int[] activeJoints)
        {
            values.m_values = new double[6];
            foreach (int joint in activeJoints)
            {
                values.m_values[joint - 1] = jointValues[joint - 1];
            }
        }
    }

    public class RsTarget : ProjectObject
    {
        public RsTarget(RsWorkObject workObject, RsRobTarget robTarget)
        {
            WorkObject = workObject;
            RobTarget = robTarget;
            Name = robTarget.Name;
            Transform = new Transform(this, () => WorkObject.ObjectFrame.GlobalMatrix);
            ReferenceFrame = new Transform(this, () => Transform.Identity);
        }

        public RsRobTarget RobTarget { get; }

        internal RsWorkObject WorkObject { get; }

        public Transform Transform { get; }

        public Transform ReferenceFrame { get; }

        public bool JumpTo(RsToolData tool)
        {
            Mechanism mechanism = ((RsTask)Parent).Mechanism;
            double[] jointValues;
            if (!mechanism.CalculateInverseKinematics(this, tool, false, out jointValues))
            {
                return false;
            }
            mechanism.SetJointValues(jointValues, true);
            return true;
        }
    }
}
