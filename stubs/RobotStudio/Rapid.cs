// Stand-in for the host's (RobotStudio-like CAD host) RAPID program model: tasks, paths, instructions and their descriptions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum MotionType
    {
        Joint,
        Linear,
        Circular
    }

    public enum RsPointType
    {
        None,
        CartesianPoint,
        TuppelPoint
    }

    public class RsTask : ProjectObject
    {
        private readonly RsProcessDefinition[] m_processDefinitions;
        private RsWorkObject m_activeWorkObject;
        private RsToolData m_activeTool;

        public RsTask(string name, Mechanism mechanism)
        {
            Name = name;
            Mechanism = mechanism;
            mechanism.Task = this;
            PathProcedures = new ProjectObjectCollection<RsPathProcedure>(this);
            DataDeclarations = new ProjectObjectCollection<RsDataDeclaration>(this);
            Targets = new ProjectObjectCollection<RsTarget>(this);
            m_processDefinitions = new[]
            {
                new RsProcessDefinition("Move", new RsProcessTemplate("Default", "MoveL", "MoveJ", "MoveC")),
                new RsProcessDefinition("MoveExt", new RsProcessTemplate("Default", "MoveExtJ"))
            };
            RsWorkObject wobj0 = new RsWorkObject();
            wobj0.Name = "wobj0";
            RsToolData tool0 = new RsToolData();
            tool0.Name = "tool0";
            DataDeclarations.Add(wobj0);
            DataDeclarations.Add(tool0);
            m_activeWorkObject = wobj0;
            m_activeTool = tool0;
        }

        public Mechanism Mechanism { get; }

        public ProjectObjectCollection<RsPathProcedure> PathProcedures { get; }

        public ProjectObjectCollection<RsDataDeclaration> DataDeclarations { get; }

        public ProjectObjectCollection<RsTarget> Targets { get; }

        public RsWorkObject ActiveWorkObject
        {
            get { return m_activeWorkObject; }
            set { RsWorkObject old = m_activeWorkObject; m_activeWorkObject = value; Changed(() => ActiveWorkObject = old); }
        }

        public RsToolData ActiveTool
        {
            get { return m_activeTool; }
            set { RsToolData old = m_activeTool; m_activeTool = value; Changed(() => ActiveTool = old); }
        }

        public RsProcessDefinition ActiveProcessDefinition => m_processDefinitions[0];

        public IReadOnlyDictionary<string, RsInstructionDescription> InstructionDescriptions => RsInstructionDescription.All;

        public RsDataDeclaration[] FindDataDeclarationsByType(Type type)
        {
            return DataDeclarations.Where(type.IsInstanceOfType).ToArray();
        }

        /// <summary>
        /// In this stub moduleName is ignored, so a declaration of that name anywhere in the task
        /// matches, whatever module it sits in. The host looks the name up in the given module's
        /// scope.
        /// </summary>
        public RsDataDeclaration FindDataDeclarationFromModuleScope(string name, string moduleName)
        {
            return DataDeclarations.FirstOrDefault(d => SameName(d.Name, name));
        }

        /// <summary>
        /// In this stub moduleName is ignored here too, so any procedure of that name in the task
        /// matches. The host looks it up in the given module's scope.
        /// </summary>
        public RsPathProcedure FindPathProcedureFromModuleScope(string name, string moduleName)
        {
            return PathProcedures.FirstOrDefault(p => SameName(p.Name, name));
        }

        public RsTarget[] FindTargetsByRobTarget(RsRobTarget robTarget)
        {
            return Targets.Where(t => t.RobTarget == robTarget).ToArray();
        }

        public RsTarget[] FindTargetsByWorkObject(RsWorkObject workObject)
        {
            return Targets.Where(t => t.WorkObject == workObject).ToArray();
        }

        public bool IsValidRapidNameInTaskScope(string name)
        {
            return Regex.IsMatch(name, "^[A-Za-z][A-Za-z0-9_]{0,31}$")
                && FindDataDeclarationFromModuleScope(name, "") == null
                && FindPathProcedureFromModuleScope(name, "") == null;
        }

        public double[] GetExternalAxisJointValues()
        {
            double[] values = new ExternalAxisValues().GetAxisValues();
            foreach (RsMechanicalUnit unit in RsIrc5Controller.FindMechanicalUnitsByTask(this))
            {
                int[] joints = unit.GetActiveJoints();
                int[] axes = unit.GetLogicalAxis();
                double[] jointValues = unit.Mechanism.GetJointValues();
                for (int i = 0; i < joints.Length; i++)
                {
                    if (axes[i] > 6)
                    {
                        values[axes[i] - 7] = jointValues[joints[i] - 1];
                    }
                }
            }
            return values;
        }

        internal RsProcessTemplate FindTemplate(string processDefinition, string processTemplate)
        {
            return m_processDefinitions.First(d => d.Name == processDefinition && d.ActiveProcessTemplate.Name == processTemplate).ActiveProcessTemplate;
        }

        private static bool SameName(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }
    }

    public class RsPathProcedure : ProjectObject
    {
        public RsPathProcedure(string name)
        {
            Name = name;
            Instructions = new RsInstructionCollection(this);
        }

        public string ModuleName { get; set; } = "Module1";

        public RsInstructionCollection Instructions { get; }
    }

    public class RsInstructionCollection : ProjectObjectCollection<RsInstruction>
    {
        internal RsInstructionCollection(ProjectObject owner) : base(owner)
        {
        }

        public void Add(RsInstruction instruction, RsInstruction after)
        {
            Insert(after == null ? 0 : IndexOf(after) + 1, instruction);
        }
    }

    public abstract class RsInstruction : ProjectObject
    {
        internal RsInstruction(RsInstructionDescription description)
        {
            Name = description.Name;
            InstructionArguments = new RsInstructionArgumentCollection(this, description);
        }

        public RsInstructionArgumentCollection InstructionArguments { get; }
    }

    public class RsActionInstruction : RsInstruction
    {
        public RsActionInstruction(RsTask task, string instructionName, string templateName)
            : base(task.InstructionDescriptions[instructionName])
        {
        }
    }

    public class RsMoveInstruction : RsInstruction
    {
        public RsMoveInstruction(RsTask task, string processDefinition, string processTemplate, MotionType motionType, string workObject, string toPoint, string tool)
            : base(task.FindTemplate(processDefinition, processTemplate).GetTemplate(motionType))
        {
            Set("ToPoint", toPoint);
            Set("Tool", tool);
            Set("WObj", workObject);
        }

        public RsMoveInstruction(RsTask task, string processDefinition, string processTemplate, string workObject, string cirPoint, string toPoint, string tool)
            : this(task, processDefinition, processTemplate, MotionType.Circular, workObject, toPoint, tool)
        {
            Set("CirPoint", cirPoint);
        }

        public RsMoveInstruction(RsTask task, string processDefinition, string processTemplate, string toJointPos)
            : base(task.FindTemplate(processDefinition, processTemplate).JointTargetTemplate)
        {
            Set("ToJointPos", toJointPos);
        }

        public RsInstructionArgument GetToPointArgument()
        {
            return InstructionArguments["ToPoint"];
        }

        public RsInstructionArgument GetCirPointArgument()
        {
            return InstructionArguments["CirPoint"];
        }

        public RsInstructionArgument GetToolArgument()
        {
            return InstructionArguments["Tool"];
        }

        public RsInstructionArgument GetWObjArgument()
        {
            return InstructionArguments["WObj"];
        }

        private void Set(string name, string value)
        {
            InstructionArguments[name].Value = value;
            InstructionArguments[name].Enabled = true;
        }
    }

    public class RsInstructionArgument : ProjectObject
    {
        private string m_value;
        private bool m_enabled;

        internal RsInstructionArgument(RsInstruction instruction, RsInstructionParameter parameter)
        {
            Name = parameter.Name;
            m_value = parameter.DefaultValue;
            m_enabled = !parameter.Optional;
            Parent = instruction;
        }

        public string Value
        {
            get { return m_value; }
            set { string old = m_value; m_value = value; Changed(() => Value = old); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { bool old = m_enabled; m_enabled = value; Changed(() => Enabled = old); }
        }
    }

    public class RsInstructionArgumentCollection
    {
        private readonly List<RsInstructionArgument> m_arguments = new List<RsInstructionArgument>();

        internal RsInstructionArgumentCollection(RsInstruction instruction, RsInstructionDescription description)
        {
            foreach (RsInstructionParameterGroup group in description.InstructionParameterGroups)
            {
                foreach (RsInstructionParameter parameter in group.InstructionParameters)
                {
                    m_arguments.Add(new RsInstructionArgument(instruction, parameter));
                }
            }
        }

        public RsInstructionArgument this[int index] => m_arguments[index];

        public RsInstructionArgument this[string name] => m_arguments.Find(a => a.Name == name);
    }

    public class RsInstructionParameter
    {
        internal RsInstructionParameter(string name, bool optional, string defaultValue, RsPointType pointType)
        {
            Name = name;
            Optional = optional;
            DefaultValue = defaultValue;
            PointType = pointType;
        }

        internal string Name { get; }

        internal bool Optional { get; }

        internal string DefaultValue { get; }

        public RsPointType PointType { get; }
    }

    public class RsInstructionParameterGroup
    {
        internal RsInstructionParameterGroup(RsInstructionParameter parameter)
        {
            InstructionParameters = new[] { parameter };
        }

        public RsInstructionParameter[] InstructionParameters { get; }
    }

    public class RsInstructionDescription
    {
        private static readonly RsInstructionParameter Conc = new RsInstructionParameter("CONC", true, "", RsPointType.None);
        private static readonly RsInstructionParameter ToPoint = new RsInstructionParameter("ToPoint", false, "*", RsPointType.CartesianPoint);
        private static readonly RsInstructionParameter CirPoint = new RsInstructionParameter("CirPoint", false, "*", RsPointType.CartesianPoint);
        private static readonly RsInstructionParameter ToJointPos = new RsInstructionParameter("ToJointPos", false, "*", RsPointType.TuppelPoint);
        private static readonly RsInstructionParameter Id = new RsInstructionParameter("ID", true, "", RsPointType.None);
        private static readonly RsInstructionParameter Speed = new RsInstructionParameter("Speed", false, "v1000", RsPointType.None);
        private static readonly RsInstructionParameter Zone = new RsInstructionParameter("Zone", false, "z50", RsPointType.None);
        private static readonly RsInstructionParameter Tool = new RsInstructionParameter("Tool", false, "tool0", RsPointType.None);
        private static readonly RsInstructionParameter WObj = new RsInstructionParameter("WObj", true, "wobj0", RsPointType.None);
        private static readonly RsInstructionParameter SyncId = new RsInstructionParameter("SyncID", false, "", RsPointType.None);
        private static readonly RsInstructionParameter TaskList = new RsInstructionParameter("TaskList", false, "", RsPointType.None);

        internal static readonly IReadOnlyDictionary<string, RsInstructionDescription> All = new[]
        {
            new RsMoveInstructionDescription("MoveL", MotionType.Linear, Conc, ToPoint, Id, Speed, Zone, Tool, WObj),
            new RsMoveInstructionDescription("MoveJ", MotionType.Joint, Conc, ToPoint, Id, Speed, Zone, Tool, WObj),
            new RsMoveInstructionDescription("MoveC", MotionType.Circular, Conc, CirPoint, ToPoint, Id, Speed, Zone, Tool, WObj),
            new RsMoveInstructionDescription("MoveExtJ", MotionType.Joint, Conc, ToJointPos, Id, Speed, Zone),
            new RsInstructionDescription("SyncMoveOn", SyncId, TaskList),
            new RsInstructionDescription("SyncMoveOff", SyncId),
            new RsInstructionDescription("WaitTime", new RsInstructionParameter("Time", false, "0", RsPointType.None))
        }.ToDictionary(d => d.Name);

        internal RsInstructionDescription(string name, params RsInstructionParameter[] parameters)
        {
            Name = name;
            InstructionParameterGroups = parameters.Select(p => new RsInstructionParameterGroup(p)).ToArray();
        }

        public string Name { get; }

        public RsInstructionParameterGroup[] InstructionParameterGroups { get; }
    }

    public class RsMoveInstructionDescription : RsInstructionDescription
    {
        internal RsMoveInstructionDescription(string name, MotionType motionType, params RsInstructionParameter[] parameters)
            : base(name, parameters)
        {
            MotionType = motionType;
        }

        public MotionType MotionType { get; }
    }

    public class RsProcessDefinition
    {
        internal RsProcessDefinition(string name, RsProcessTemplate template)
        {
            Name = name;
            ActiveProcessTemplate = template;
        }

        public string Name { get; }

        public RsProcessTemplate ActiveProcessTemplate { get; }
    }

    public class RsProcessTemplate
    {
        private readonly RsMoveInstructionDescription[] m_instructions;

        internal RsProcessTemplate(string name, params string[] instructionNames)
        {
            Name = name;
            m_instructions = instructionNames.Select(n => (RsMoveInstructionDescription)RsInstructionDescription.All[n]).ToArray();
            ActiveMotionType = m_instructions[0].MotionType;
        }

        public string Name { get; }

        public MotionType ActiveMotionType { get; set; }

        public RsInstructionDescription GetTemplate(MotionType motionType)
        {
            return m_instructions.First(d => d.MotionType == motionType);
        }

        internal RsInstructionDescription JointTargetTemplate =>
            m_instructions.First(d => d.InstructionParameterGroups.Any(g => g.InstructionParameters.Any(p => p.PointType == RsPointType.TuppelPoint)));
    }
}
