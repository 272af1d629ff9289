// Stand-in for the MultiMove kinematics engine (QualeLia API): kinematics, their paths and the path parser contract, only what MultiMove calls.
// No real multi-robot solver: each kinematics wraps one host mechanism and keeps its settings in memory.
using System.Collections;
using System.Collections.Generic;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace QualeLia.MultiMove.API
{
    public interface IKT_UserParser
    {
        string Name { get; }

        CKT_IPOSetup.SKT_IMotionData UserParserData { get; set; }

        bool ShouldPathListBeUpdated(CKT_Path path, RsPathProcedure pp);

        void _DumpData(CKT_Path path);

        bool ShouldPathBeRemoved(CKT_Path path);

        void ParseData2Path(CKT_Path path);
    }

    public static class CKT_IPOSetup
    {
        public enum eKT_ITargetType
        {
            eKT_ITargetJoint,
            eKT_ITargetLinear,
            eKT_ITargetCircAux,
            eKT_ITargetCircMain
        }

        public struct SKT_IMotionData
        {
            public static SKT_IMotionData Defaults => new SKT_IMotionData();
        }
    }

    public class CKT_KinematicsCollection : IEnumerable<CKT_Kinematics>
    {
        private readonly List<CKT_Kinematics> m_items = new List<CKT_Kinematics>();
        private readonly CKT_QualeLia m_owner;

        internal CKT_KinematicsCollection(CKT_QualeLia owner)
        {
            m_owner = owner;
        }

        public int Count => m_items.Count;

        public CKT_Kinematics this[int index] => m_items[index];

        public int CountEnabled => m_items.FindAll(k => k.Enabled).Count;

        public int CountEnabled_ToolRobots => m_items.FindAll(k => k.Enabled && k.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool).Count;

        public int CountEnabled_WorkpieceRobots => m_items.FindAll(k => k.Enabled && k.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice).Count;

        public int Add(Mechanism mechanism, CKT_Kinematics.eKT_KinRole role)
        {
            m_items.Add(new CKT_Kinematics(mechanism, role));
            return m_items.Count - 1;
        }

        public bool Contains(Mechanism mechanism)
        {
            return m_items.Exists(k => k.ParentMechanismAKS == mechanism);
        }

        public void Clear()
        {
            m_items.Clear();
        }

        public void StartValues_Reset()
        {
            foreach (CKT_Kinematics kin in m_items)
            {
                if (kin.StartValues != null)
                {
                    m_owner.SetJoints(kin, kin.StartValues);
                }
            }
        }

        public void UpdateWatchPath(CKT_WatchPath watchPath)
        {
            watchPath.Kinematics = this;
        }

        public IEnumerator<CKT_Kinematics> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CKT_Kinematics
    {
        private double[] m_weights;

        public enum eKT_KinRole
        {
            kinRoleTool,
            kinRoleWorkpice
        }

        internal CKT_Kinematics(Mechanism mechanism, eKT_KinRole role)
        {
            ParentMechanismAKS = mechanism;
            KinRole = role;
            Enabled = true;
            int n = NumberOfJointsAKS;
            m_weights = new double[n];
            for (int i = 0; i < n; i++)
            {
                m_weights[i] = 1;
            }
            ConstraintsDesiredJointValues = new double[n];
            StartValuesTolerance = new double[n];
            WeightsTolerance = new double[n];
            ToolOffset = new Matrix4(new Vector3(), new Vector3());
            PathCollection = new CKT_PathCollection();
        }

        public Mechanism ParentMechanismAKS { get; }

        public eKT_KinRole KinRole { get; set; }

        public bool Enabled { get; set; }

        public string NameAKS => ParentMechanismAKS.Name;

        public int NumberOfJointsAKS => ParentMechanismAKS.GetJointValues().Length;

        public CKT_PathCollection PathCollection { get; }

        public bool ConstraintsAttached { get; set; }

        public double[] ConstraintsDesiredJointValues { get; set; }

        public bool EnabledTolerance { get; set; }

        public double[] StartValuesTolerance { get; set; }

        public double[] WeightsTolerance { get; set; }

        public Matrix4 ToolOffset { get; set; }

        internal double[] StartValues { get; set; }

        public double[] GetWeightsAKS()
        {
            return m_weights;
        }

        public void SetWeightsAKS(double[] weights)
        {
            m_weights = weights;
        }
    }

    public class CKT_PathCollection : IEnumerable<CKT_Path>
    {
        private readonly List<CKT_Path> m_paths = new List<CKT_Path>();

        public int Count => m_paths.Count;

        public CKT_Path this[int index] => m_paths[index];

        public int CountEnabled => m_paths.FindAll(p => p.Enabled).Count;

        public RsTarget FirstRsTarget
        {
            get
            {
                List<CKT_Path.Move> moves = Moves();
                return moves.Count > 0 ? moves[0].Target : null;
            }
        }

        public int Add(IKT_UserParser parser, CKT_IPOSetup.SKT_IMotionData data)
        {
            CKT_Path path = new CKT_Path(parser, data);
            parser.ParseData2Path(path);
            m_paths.Add(path);
            return m_paths.Count - 1;
        }

        public void Remove(CKT_Path path)
        {
            m_paths.Remove(path);
        }

        public int IndexOf(CKT_Path path)
        {
            return m_paths.IndexOf(path);
        }

        public void Swap(int first, int second)
        {
            CKT_Path path = m_paths[first];
            m_paths[first] = m_paths[second];
            m_paths[second] = path;
        }

        public void Clear()
        {
            m_paths.Clear();
        }

        internal List<CKT_Path.Move> Moves()
        {
            List<CKT_Path.Move> moves = new List<CKT_Path.Move>();
            foreach (CKT_Path path in m_paths)
            {
                if (path.Enabled)
                {
                    moves.AddRange(path.Moves);
                }
            }
            return moves;
        }

        public IEnumerator<CKT_Path> GetEnumerator()
        {
            return m_paths.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CKT_Path
    {
        private readonly List<RsPathProcedure> m_procedures = new List<RsPathProcedure>();
        private RsTarget m_aux;
        private bool m_error;

        public enum eKT_Status
        {
            KT_Path_Ok,
            KT_Path_Error
        }

        internal class Move
        {
            public CKT_Path Path;
            public RsMoveInstruction Instruction;
            public RsTarget Target;
            public RsTarget Aux;
            public CKT_IPOSetup.eKT_ITargetType Type;
        }

        internal CKT_Path(IKT_UserParser parser, CKT_IPOSetup.SKT_IMotionData data)
        {
            UserParser = parser;
            UserParserData = data;
            Name = parser.Name;
            Enabled = true;
        }

        public string Name { get; }

        public bool Enabled { get; set; }

        public CKT_IPOSetup.SKT_IMotionData UserParserData { get; }

        public eKT_Status Status => m_error || Moves.Count == 0 ? eKT_Status.KT_Path_Error : eKT_Status.KT_Path_Ok;

        public RsPathProcedure[] RsPathProcedureList => m_procedures.ToArray();

        internal IKT_UserParser UserParser { get; }

        internal List<Move> Moves { get; } = new List<Move>();

        public void Add(RsMoveInstruction instruction, RsTarget target, CKT_IPOSetup.eKT_ITargetType type, CKT_IPOSetup.SKT_IMotionData data)
        {
            RsPathProcedure pp = instruction.Parent as RsPathProcedure;
            if (pp != null && !m_procedures.Contains(pp))
            {
                m_procedures.Add(pp);
            }
            if (type == CKT_IPOSetup.eKT_ITargetType.eKT_ITargetCircAux)
            {
                m_aux = target;
                return;
            }
            if (type == CKT_IPOSetup.eKT_ITargetType.eKT_ITargetCircMain && m_aux == null)
            {
                m_error = true;
            }
            Moves.Add(new Move { Path = this, Instruction = instruction, Target = target, Aux = m_aux, Type = type });
            m_aux = null;
        }

        internal void Reparse()
        {
            Moves.Clear();
            m_procedures.Clear();
            m_error = false;
            UserParser.ParseData2Path(this);
        }

        internal RsPathProcedure Watched(ProjectObject changed, bool withWorkObjects)
        {
            for (ProjectObject o = changed; o != null; o = o.Parent)
            {
                if (o is RsPathProcedure && m_procedures.Contains((RsPathProcedure)o))
                {
                    return (RsPathProcedure)o;
                }
            }
            foreach (Move move in Moves)
            {
                RsPathProcedure pp = move.Instruction.Parent as RsPathProcedure;
                if (changed == move.Target || changed == move.Target.RobTarget || (move.Aux != null && (changed == move.Aux || changed == move.Aux.RobTarget)))
                {
                    return pp;
                }
                if (withWorkObjects && changed is RsWorkObject && changed.Parent == pp?.Parent && move.Instruction.GetWObjArgument()?.Value == changed.Name)
                {
                    return pp;
                }
            }
            return null;
        }
    }
}
