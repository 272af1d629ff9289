/*
 * Static helpers that inspect and rewrite robot path procedures for coordinated motion.
 * IsActiveWobjMultiMove and PathMovedBy check whether work objects name a user-frame mechanical
 * unit. IsMultiMovePath looks for SyncMoveOn and SyncMoveOff among a path's action instructions.
 * CreateMultiMovePath edits a path in place by adding those sync instructions and numbering its
 * moves. No state is shared; each call works only on the task, path or kinematics passed in.
 */
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Environment;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    internal class MultiMoveTools
    {
        private MultiMoveTools()//prevent creation of instances of class
        {}
        
        /// <summary>
        /// Returns true only when the active work object of the kinematics' task has a non-empty
        /// UserFrameMechanicalUnit string.
        /// </summary>
        public static bool IsActiveWobjMultiMove(QualeLia.MultiMove.API.CKT_Kinematics kinematic)
        {
            //Checks if the active wobj point to another mechanical unit.
            RsWorkObject activewobj = kinematic.ParentMechanismAKS.Task.ActiveWorkObject;
            if (activewobj.UserFrameMechanicalUnit.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Both names only have to appear somewhere in the path. Their order and count are not
        /// checked, so a SyncMoveOff placed before a SyncMoveOn still gives true.
        /// </summary>
        public static bool IsMultiMovePath(RsPathProcedure path)
        {
            bool SyncOn = false;
            bool SyncOff = false;
            foreach (RsInstruction instruction in path.Instructions)
            {
                if (instruction is RsActionInstruction)
                {
                    RsActionInstruction actionInstruction = (RsActionInstruction)instruction;
                    if (actionInstruction.Name == "SyncMoveOn")
                        SyncOn = true;
                    else if (actionInstruction.Name == "SyncMoveOff")
                        SyncOff = true;
                }

            }
            if (SyncOn && SyncOff)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns false at the first move whose WObj argument does not resolve in the owning task
        /// (the instruction's grandparent) to an RsWorkObject, or resolves to one with an empty
        /// UserFrameMechanicalUnit. A path with no moves returns true.
        /// </summary>
        public static bool PathMovedBy(RsPathProcedure path)
        {
            foreach (RsInstruction instruction in path.Instructions)
            {
                if (instruction is RsMoveInstruction)
                {
                    RsMoveInstruction MoveTestInst = instruction as RsMoveInstruction;
                    RsWorkObject ReferencedWobj = (instruction.Parent.Parent as RsTask).FindDataDeclarationFromModuleScope(MoveTestInst.GetWObjArgument().Value, string.Empty) as RsWorkObject;
                    if (ReferencedWobj == null || ReferencedWobj.UserFrameMechanicalUnit.Length == 0)
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The task is used only to build the new action instructions; the path itself is changed
        /// in place. IDs follow move order as idStart + idStep * n. For example, start 10, step 10
        /// and three moves give 10, 20 and 30.
        /// </summary>
        public static void CreateMultiMovePath(RsTask task, RsPathProcedure path, int idStart, int idStep, string syncIdentOn, string syncIdentOff, string tasksName, bool syncOnAtStart, bool syncOffAtEnd)
        {
            int ix = 0;
            RsPathProcedure selectedpath = path;        

            if (syncOnAtStart)
            {
                RsActionInstruction syncOn = new RsActionInstruction(task, "SyncMoveOn", "Default");
                syncOn.InstructionArguments[0].Value = syncIdentOn;
                syncOn.InstructionArguments[0].Enabled = true;
                syncOn.InstructionArguments[1].Value = tasksName;
                syncOn.InstructionArguments[1].Enabled = true;
                selectedpath.Instructions.Add(syncOn, null);
            }

            // SyncMoveOn is added before this loop, so it is enumerated too, but the move test
            // skips it.
            foreach (RsInstruction instruction in selectedpath.Instructions)
            {
                if (instruction is RsMoveInstruction)
                {
                    RsMoveInstruction moveInstruction = (RsMoveInstruction)instruction;
                    moveInstruction.InstructionArguments["ID"].Value = (idStart + (idStep * ix)).ToString();
                    moveInstruction.InstructionArguments["ID"].Enabled = true;
                    ix++;
                    moveInstruction.InstructionArguments["CONC"].Enabled = false; //ALways disable CONC

                    // NoOfMoveInst is recounted for each move. Because ix was already incremented,
                    // with three moves only the third sees ix == 3, so only the last move gets the
                    // fine zone.
                    if (ix == DataTools.NoOfMoveInst(selectedpath))
                    {
                        moveInstruction.InstructionArguments["Zone"].Value = "fine";
                    }
                }
            }

            if (syncOffAtEnd)
            {
                // SyncMoveOff gets only the identifier argument; unlike SyncMoveOn it is given no
                // task list.
                RsActionInstruction syncOff = new RsActionInstruction(task, "SyncMoveOff", "Default");
                syncOff.InstructionArguments[0].Value = syncIdentOff;
                syncOff.InstructionArguments[0].Enabled = true;
                selectedpath.Instructions.Add(syncOff);
            }
        }

    }
}
