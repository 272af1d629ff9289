// Stand-in for the MultiMove kinematics engine (QualeLia API): calculation, simulation and Create Paths data, only what MultiMove calls.
// No real multi-robot solver: the workpiece robots hold their start joint values, each tool robot reaches its targets
// (in lockstep, move by move) through the host's inverse kinematics with the workpiece robots standing there.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace QualeLia.MultiMove.API
{
    public class CKT_Calculation
    {
        private readonly CKT_QualeLia m_owner;
        private bool m_cancel;

        public enum eKT_EventCaller
        {
            Perform
        }

        public enum eKT_EventReason
        {
            Singularity,
            OutOfReach
        }

        public delegate bool EventHandler_Warn(CKT_Calculation parent_calculation, eKT_EventCaller caller, eKT_EventReason reason, CKT_ResultsCollection results_collection);

        public event EventHandler_Warn Event_Warn;

        internal CKT_Calculation(CKT_QualeLia owner)
        {
            m_owner = owner;
        }

        public bool InProgress { get; private set; }

        public bool EnabledSimOnline { get; set; }

        public int DelaySimOnline { get; set; }

        public CKT_WatchLoopClosure WatchLoopClosure { get; } = new CKT_WatchLoopClosure();

        public CKT_ResultsCollection ResultsCollectionLast { get; private set; }

        public void Cancel()
        {
            m_cancel = true;
        }

        public void Perform()
        {
            if (InProgress)
            {
                throw new InvalidOperationException("A calculation is already in progress.");
            }
            InProgress = true;
            m_cancel = false;
            ResultsCollectionLast = null;
            CKT_Simulation simulation = m_owner.Simulation;
            List<CKT_Step> steps = new List<CKT_Step>();
            simulation.Set(steps, false);
            try
            {
                Dictionary<CKT_Kinematics, List<CKT_Path.Move>> moves = new Dictionary<CKT_Kinematics, List<CKT_Path.Move>>();
                List<CKT_Kinematics> held = new List<CKT_Kinematics>();
                int count = 0;
                foreach (CKT_Kinematics kin in m_owner.KinematicsCollection)
                {
                    if (!kin.Enabled)
                    {
                        continue;
                    }
                    List<CKT_Path.Move> list = kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool ? kin.PathCollection.Moves() : new List<CKT_Path.Move>();
                    if (list.Count > 0)
                    {
                        moves[kin] = list;
                        count = Math.Max(count, list.Count);
                    }
                    else
                    {
                        held.Add(kin);
                    }
                }
                if (count == 0)
                {
                    throw new InvalidOperationException("No enabled path of an enabled tool robot to calculate.");
                }
                simulation.RaiseStatus(CKT_Simulation.eKT_EventReason.ConstructedPath, true);

                CKT_Step heldMoves = new CKT_Step();
                foreach (CKT_Kinematics kin in held)
                {
                    double[] joints = HeldJoints(kin);
                    m_owner.SetJoints(kin, joints);
                    RsToolData tool = kin.ParentMechanismAKS.Task.ActiveTool;
                    heldMoves[kin] = new CKT_CreatePathData.CKT_MoveInstruction(joints, OutputFrame(kin, tool.Frame.GlobalMatrix), tool.Name);
                }

                bool failed = false;
                for (int i = 0; i < count; i++)
                {
                    CKT_Step step = new CKT_Step();
                    CKT_ResultsCollection results = new CKT_ResultsCollection();
                    CKT_Path.Move lead = null;
                    foreach (KeyValuePair<CKT_Kinematics, List<CKT_Path.Move>> pair in moves)
                    {
                        CKT_Path.Move move = pair.Value[Math.Min(i, pair.Value.Count - 1)];
                        lead = lead ?? move;
                        CKT_CreatePathData.CKT_MoveInstruction data = ToolMove(pair.Key, move, results);
                        if (data != null)
                        {
                            step[pair.Key] = data;
                        }
                    }
                    foreach (KeyValuePair<CKT_Kinematics, CKT_CreatePathData.CKT_MoveInstruction> pair in heldMoves)
                    {
                        step[pair.Key] = pair.Value.WithMotion(lead.Type != CKT_IPOSetup.eKT_ITargetType.eKT_ITargetJoint);
                    }
                    if (results.Count > 0)
                    {
                        failed = true;
                        ResultsCollectionLast = results;
                        if (Event_Warn != null && Event_Warn(this, eKT_EventCaller.Perform, eKT_EventReason.OutOfReach, results))
                        {
                            m_cancel = true;
                        }
                    }
                    if (m_cancel)
                    {
                        throw new OperationCanceledException("The calculation was cancelled.");
                    }
                    steps.Add(step);
                    if (EnabledSimOnline)
                    {
                        simulation.Show(step);
                        Application.DoEvents();
                        Thread.Sleep(DelaySimOnline);
                    }
                }
                simulation.Set(steps, !failed);
                simulation.RaiseStatus(CKT_Simulation.eKT_EventReason.ConstructedSimulation, !failed);
                if (failed)
                {
                    throw new InvalidOperationException("The calculation failed: a target is out of reach.");
                }
            }
            finally
            {
                InProgress = false;
            }
        }

        public void CloseLoop(bool setJointValues)
        {
            ResultsCollectionLast = null;
            CKT_ResultsCollection results = new CKT_ResultsCollection();
            Dictionary<CKT_Kinematics, double[]> start = new Dictionary<CKT_Kinematics, double[]>();
            foreach (CKT_Kinematics kin in m_owner.KinematicsCollection)
            {
                if (!kin.Enabled)
                {
                    continue;
                }
                start[kin] = kin.ParentMechanismAKS.GetJointValues();
                List<CKT_Path.Move> moves = kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleTool ? kin.PathCollection.Moves() : new List<CKT_Path.Move>();
                if (moves.Count > 0)
                {
                    CKT_CreatePathData.CKT_MoveInstruction data = ToolMove(kin, moves[0], results);
                    if (data != null)
                    {
                        start[kin] = data.JointValues_ToPoint[0];
                    }
                }
            }
            if (results.Count > 0)
            {
                ResultsCollectionLast = results;
                throw new InvalidOperationException("The loop cannot be closed: a first target is out of reach.");
            }
            foreach (KeyValuePair<CKT_Kinematics, double[]> pair in start)
            {
                pair.Key.StartValues = pair.Value;
            }
            if (!setJointValues)
            {
                return;
            }
            int frames = WatchLoopClosure.Enabled ? WatchLoopClosure.DelayScale : 1;
            Dictionary<CKT_Kinematics, double[]> from = new Dictionary<CKT_Kinematics, double[]>();
            foreach (CKT_Kinematics kin in start.Keys)
            {
                from[kin] = kin.ParentMechanismAKS.GetJointValues();
            }
            for (int f = 1; f <= frames; f++)
            {
                foreach (KeyValuePair<CKT_Kinematics, double[]> pair in start)
                {
                    double[] joints = new double[pair.Value.Length];
                    for (int j = 0; j < joints.Length; j++)
                    {
                        joints[j] = from[pair.Key][j] + (pair.Value[j] - from[pair.Key][j]) * f / frames;
                    }
                    m_owner.SetJoints(pair.Key, joints);
                }
                if (f < frames)
                {
                    Application.DoEvents();
                    Thread.Sleep(DelaySimOnline);
                }
            }
        }

        private double[] HeldJoints(CKT_Kinematics kin)
        {
            double[] joints = (double[])(kin.StartValues ?? kin.ParentMechanismAKS.GetJointValues()).Clone();
            if (kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice && kin.ConstraintsAttached)
            {
                double[] weights = m_owner.Constraints.Weights;
                for (int i = 0; i < joints.Length && i < weights.Length; i++)
                {
                    if (weights[i] != 1)
                    {
                        joints[i] = kin.ConstraintsDesiredJointValues[i];
                    }
                }
            }
            return joints;
        }

        private static CKT_CreatePathData.CKT_MoveInstruction ToolMove(CKT_Kinematics kin, CKT_Path.Move move, CKT_ResultsCollection results)
        {
            RsPathProcedure pp = move.Instruction.Parent as RsPathProcedure;
            RsToolData tool = kin.ParentMechanismAKS.Task.FindDataDeclarationFromModuleScope(move.Instruction.GetToolArgument().Value, pp.ModuleName) as RsToolData;
            Matrix4 toFrame;
            double[] toJoints = Reach(kin, move, move.Target, tool, results, out toFrame);
            Matrix4 cirFrame = toFrame;
            double[] cirJoints = toJoints;
            if (move.Aux != null)
            {
                cirJoints = Reach(kin, move, move.Aux, tool, results, out cirFrame);
            }
            if (toJoints == null || cirJoints == null)
            {
                return null;
            }
            return new CKT_CreatePathData.CKT_MoveInstruction(toJoints, toFrame, tool.Name)
            {
                JointValues_CirPoint = new[] { cirJoints },
                Frame_CirPoint = cirFrame,
                IsMTLinear = move.Type == CKT_IPOSetup.eKT_ITargetType.eKT_ITargetLinear,
                IsMTCircular = move.Aux != null
            };
        }

        private static double[] Reach(CKT_Kinematics kin, CKT_Path.Move move, RsTarget target, RsToolData tool, CKT_ResultsCollection results, out Matrix4 frame)
        {
            RsTarget aim = new RsTarget(new RsWorkObject(), new RsRobTarget());
            aim.Transform.GlobalMatrix = target.Transform.GlobalMatrix * kin.ToolOffset;
            frame = OutputFrame(kin, aim.Transform.GlobalMatrix);
            double[] joints;
            if (kin.ParentMechanismAKS.CalculateInverseKinematics(aim, tool, false, out joints))
            {
                return joints;
            }
            results.Add(new CKT_Result(kin, move.Path.Name, target.Name, joints));
            return null;
        }

        private static Matrix4 OutputFrame(CKT_Kinematics kin, Matrix4 tcp)
        {
            if (kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice)
            {
                return tcp;
            }
            return kin.ParentMechanismAKS.Task.ActiveWorkObject.UserFrame.GlobalMatrix.Inverse() * tcp;
        }
    }

    internal class CKT_Step : Dictionary<CKT_Kinematics, CKT_CreatePathData.CKT_MoveInstruction>
    {
    }

    public class CKT_WatchLoopClosure
    {
        public bool Enabled { get; set; }

        public int DelayScale { get; set; } = 1;
    }

    public class CKT_Result
    {
        internal CKT_Result(CKT_Kinematics kinematics, string path, string target, double[] joints)
        {
            ParentKinematics = kinematics;
            NameRsPathProcedure = path;
            NameRsTarget = target;
            JointValues = new[] { joints };
        }

        public CKT_Kinematics ParentKinematics { get; }

        public string NameRsPathProcedure { get; }

        public string NameRsTarget { get; }

        public double[][] JointValues { get; }
    }

    public class CKT_ResultsCollection
    {
        private readonly List<CKT_Result> m_results = new List<CKT_Result>();

        public int Count => m_results.Count;

        public CKT_Result this[int index] => m_results[index];

        internal void Add(CKT_Result result)
        {
            m_results.Add(result);
        }
    }

    public class CKT_Simulation
    {
        private readonly CKT_QualeLia m_owner;
        private List<CKT_Step> m_steps = new List<CKT_Step>();
        private int m_index = -1;
        private bool m_kinematicsChanged;
        private bool m_valid;
        private string m_settings;

        public enum eKT_EventReason
        {
            ConstructedPath,
            ConstructedSimulation
        }

        public delegate void EventHandler_Status(CKT_Simulation parent_simulation, eKT_EventReason reason, bool b_status_ok);

        public event EventHandler_Status Event_Status;

        internal CKT_Simulation(CKT_QualeLia owner)
        {
            m_owner = owner;
        }

        // A change to a motion setting since the calculation makes it invalid, as a path change does.
        public bool IsValid => m_valid && m_settings == Settings();

        public bool IsCreateOutputAllowed => IsValid && !m_kinematicsChanged;

        public bool JumpToJointValues_Next(out bool failed)
        {
            return Jump(1, out failed);
        }

        public bool JumpToJointValues_Prev(out bool failed)
        {
            return Jump(-1, out failed);
        }

        public void GenerateCreatePathsData(out CKT_CreatePathData[] data)
        {
            List<CKT_CreatePathData> list = new List<CKT_CreatePathData>();
            foreach (CKT_Kinematics kin in m_owner.KinematicsCollection)
            {
                List<CKT_CreatePathData.CKT_MoveInstruction> moves = new List<CKT_CreatePathData.CKT_MoveInstruction>();
                foreach (CKT_Step step in m_steps)
                {
                    if (step.ContainsKey(kin))
                    {
                        moves.Add(step[kin]);
                    }
                }
                if (moves.Count > 0)
                {
                    list.Add(new CKT_CreatePathData(kin, moves.ToArray()));
                }
            }
            data = list.ToArray();
        }

        internal void Set(List<CKT_Step> steps, bool valid)
        {
            m_steps = steps;
            m_valid = valid;
            m_settings = Settings();
            m_kinematicsChanged = false;
            m_index = m_owner.Calculation.EnabledSimOnline ? steps.Count - 1 : -1;
        }

        internal void Invalidate(bool pathChanged)
        {
            m_valid = m_valid && !pathChanged;
            m_kinematicsChanged = true;
        }

        private string Settings()
        {
            string settings = string.Join(" ", m_owner.Constraints.Weights);
            foreach (CKT_Kinematics kin in m_owner.KinematicsCollection)
            {
                settings += "|" + string.Join(" ", kin.GetWeightsAKS()) + " " + kin.ConstraintsAttached + " " + string.Join(" ", kin.ConstraintsDesiredJointValues)
                    + " " + kin.EnabledTolerance + " " + string.Join(" ", kin.StartValuesTolerance) + " " + string.Join(" ", kin.WeightsTolerance)
                    + " " + string.Join(" ", CKT_Tools.Convert_Matrix4ToEulerZYX(kin.ToolOffset));
            }
            return settings;
        }

        internal void RaiseStatus(eKT_EventReason reason, bool ok)
        {
            Event_Status?.Invoke(this, reason, ok);
        }

        internal void Show(CKT_Step step)
        {
            foreach (KeyValuePair<CKT_Kinematics, CKT_CreatePathData.CKT_MoveInstruction> pair in step)
            {
                m_owner.SetJoints(pair.Key, pair.Value.JointValues_ToPoint[0]);
            }
        }

        private bool Jump(int direction, out bool failed)
        {
            failed = m_steps.Count == 0;
            if (failed)
            {
                return false;
            }
            int last = m_steps.Count - 1;
            if (m_index < 0)
            {
                m_index = direction > 0 ? 0 : last;
            }
            else
            {
                m_index = (m_index + direction + m_steps.Count) % m_steps.Count;
            }
            Show(m_steps[m_index]);
            return m_index == (direction > 0 ? last : 0);
        }
    }

    public class CKT_CreatePathData
    {
        internal CKT_CreatePathData(CKT_Kinematics kinematics, CKT_MoveInstruction[] moves)
        {
            ParentKinematics = kinematics;
            MoveInstructionList = moves;
        }

        public CKT_Kinematics ParentKinematics { get; }

        public CKT_MoveInstruction[] MoveInstructionList { get; }

        public class CKT_MoveInstruction
        {
            internal CKT_MoveInstruction(double[] joints, Matrix4 frame, string toolName)
            {
                JointValues_ToPoint = new[] { joints };
                JointValues_CirPoint = JointValues_ToPoint;
                Frame_ToPoint = frame;
                Frame_CirPoint = frame;
                ToolName = toolName;
            }

            public double[][] JointValues_ToPoint { get; }

            public double[][] JointValues_CirPoint { get; internal set; }

            public Matrix4 Frame_ToPoint { get; }

            public Matrix4 Frame_CirPoint { get; internal set; }

            public string ToolName { get; }

            public bool IsMTLinear { get; internal set; }

            public bool IsMTCircular { get; internal set; }

            internal CKT_MoveInstruction WithMotion(bool linear)
            {
                return new CKT_MoveInstruction(JointValues_ToPoint[0], Frame_ToPoint, ToolName) { IsMTLinear = linear };
            }
        }
    }
}
