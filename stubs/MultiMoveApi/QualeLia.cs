// Stand-in for the MultiMove kinematics engine (QualeLia API): the engine object, its watchers and math helpers, only what MultiMove calls.
// No real multi-robot solver: see Calculation.cs. The watchers follow the host's ProjectObject.ProjectObjectChanged event.
using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace QualeLia.MultiMove.API
{
    public class CKT_QualeLia : IDisposable
    {
        private bool m_driving;

        public CKT_QualeLia()
        {
            KinematicsCollection = new CKT_KinematicsCollection(this);
            Calculation = new CKT_Calculation(this);
            Simulation = new CKT_Simulation(this);
            WatchDog = new CKT_WatchDog(this);
            ProjectObject.ProjectObjectChanged += OnProjectObjectChanged;
        }

        public CKT_KinematicsCollection KinematicsCollection { get; }

        public CKT_Calculation Calculation { get; }

        public CKT_Simulation Simulation { get; }

        public CKT_WatchDog WatchDog { get; }

        public CKT_Constraints Constraints { get; } = new CKT_Constraints();

        public void Dispose()
        {
            ProjectObject.ProjectObjectChanged -= OnProjectObjectChanged;
        }

        internal void SetJoints(CKT_Kinematics kin, double[] joints)
        {
            m_driving = true;
            try
            {
                kin.ParentMechanismAKS.SetJointValues(joints, true);
            }
            finally
            {
                m_driving = false;
            }
        }

        private void OnProjectObjectChanged(object sender, ProjectObjectChangedEventArgs e)
        {
            if (m_driving)
            {
                return;
            }
            foreach (CKT_Kinematics kin in KinematicsCollection)
            {
                if (!kin.Enabled)
                {
                    continue;
                }
                // A mechanism change matters only to a calculated simulation, not to the rollback of a failed or cancelled calculation.
                if (e.ChangedObject == kin.ParentMechanismAKS && Simulation.IsValid)
                {
                    Simulation.Invalidate(false);
                    WatchDog.Raise(CKT_WatchDog.eKT_EventReason.KinematicsChanged);
                    return;
                }
                foreach (CKT_Path path in kin.PathCollection)
                {
                    if (path.Enabled && path.Watched(e.ChangedObject, WatchDog.EnabledWobjHack) != null)
                    {
                        Simulation.Invalidate(true);
                        WatchDog.Raise(CKT_WatchDog.eKT_EventReason.PathChanged);
                        return;
                    }
                }
            }
        }
    }

    public class CKT_Constraints
    {
        public double[] Weights { get; set; } = { 1, 1, 1, 1, 1, 1 };
    }

    public class CKT_WatchDog
    {
        private readonly CKT_QualeLia m_owner;

        public enum eKT_EventReason
        {
            KinematicsChanged,
            PathChanged
        }

        public delegate void EventHandler_Changed(CKT_QualeLia parent_qualelia, eKT_EventReason reason);

        public event EventHandler_Changed Event_Changed;

        internal CKT_WatchDog(CKT_QualeLia owner)
        {
            m_owner = owner;
        }

        public bool Enabled { get; set; }

        public bool EnabledWobjHack { get; set; }

        public bool EnabledPPHack { get; set; }

        internal void Raise(eKT_EventReason reason)
        {
            if (Enabled)
            {
                Event_Changed?.Invoke(m_owner, reason);
            }
        }
    }

    public class CKT_WatchPath
    {
        private readonly object m_userObject;

        public enum eKT_EventReason
        {
            PathChanged,
            PathRemoved
        }

        public delegate void EventHandler(object userobject, RsPathProcedure pathprocedure, eKT_EventReason reason);

        public event EventHandler Event_WatchPath;

        public CKT_WatchPath(object userobject)
        {
            m_userObject = userobject;
            ProjectObject.ProjectObjectChanged += OnProjectObjectChanged;
        }

        internal CKT_KinematicsCollection Kinematics { get; set; }

        private void OnProjectObjectChanged(object sender, ProjectObjectChangedEventArgs e)
        {
            if (Kinematics == null)
            {
                return;
            }
            foreach (CKT_Kinematics kin in Kinematics)
            {
                foreach (CKT_Path path in new List<CKT_Path>(kin.PathCollection))
                {
                    RsPathProcedure pp = path.Watched(e.ChangedObject, false);
                    if (pp == null)
                    {
                        continue;
                    }
                    eKT_EventReason reason = eKT_EventReason.PathChanged;
                    if (e.ChangeType == ProjectObjectChangeType.Removed && e.ChangedObject == pp && path.UserParser.ShouldPathBeRemoved(path))
                    {
                        kin.PathCollection.Remove(path);
                        reason = eKT_EventReason.PathRemoved;
                    }
                    else if (path.UserParser.ShouldPathListBeUpdated(path, pp))
                    {
                        path.Reparse();
                    }
                    Event_WatchPath?.Invoke(m_userObject, pp, reason);
                }
            }
        }
    }

    public static class CKT_Tools
    {
        public static double[] Convert_Matrix4ToEulerZYX(Matrix4 matrix)
        {
            Vector3 euler = matrix.EulerZYX;
            return new[] { matrix.t.x, matrix.t.y, matrix.t.z, euler.x, euler.y, euler.z };
        }
    }
}

namespace QualeLia.AdditionalTools
{
    public static class MathFunctions
    {
        public static bool ThreePointCircle(Vector3 p1, Vector3 p2, Vector3 p3, out double radius, out Vector3 center, out Vector3 normal)
        {
            Vector3 a = new Vector3(p2.x - p1.x, p2.y - p1.y, p2.z - p1.z);
            Vector3 b = new Vector3(p3.x - p1.x, p3.y - p1.y, p3.z - p1.z);
            Vector3 n = Cross(a, b);
            double nn = Dot(n, n);
            if (nn < 1e-18)
            {
                radius = 0;
                center = new Vector3();
                normal = new Vector3();
                return false;
            }
            double aa = Dot(a, a);
            double bb = Dot(b, b);
            Vector3 u = new Vector3(aa * b.x - bb * a.x, aa * b.y - bb * a.y, aa * b.z - bb * a.z);
            Vector3 c = Cross(u, n);
            center = new Vector3(p1.x + c.x / (2 * nn), p1.y + c.y / (2 * nn), p1.z + c.z / (2 * nn));
            radius = Math.Sqrt(Dot(c, c)) / (2 * nn);
            double len = Math.Sqrt(nn);
            normal = new Vector3(n.x / len, n.y / len, n.z / len);
            return true;
        }

        private static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        private static double Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }
    }
}
