/*
 * Static lookups over a controller's tasks that find tool data by name and pick the lowest free
 * number to append to a name prefix. These numbers are used for new data declarations, sync
 * identifiers and path procedures. Each number search starts at 1, asks the tasks whether prefix
 * plus number already exists, and raises the number until it is free. The variants differ in
 * scope: one task, every task of a controller, only robot-arm tasks, or only enabled robot-arm
 * kinematics.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio;
using QualeLia.MultiMove.API;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    internal class SearchTools
    {
        private SearchTools()//prevent creation of instances of class
        {}

        /// <summary>
        /// Returns null for a null task or an empty name. Matching is exact and case-sensitive, and
        /// the first match in declaration order is returned.
        /// </summary>
        public static RsToolData FindRsToolData(RsTask task, string name)
        {
            if ((task == null) || (name.Length == 0))
                return null;

            RsDataDeclaration[] datas = task.FindDataDeclarationsByType(typeof(RsToolData));
            for (int i = 0; i < datas.Length; i++)
            {
                RsToolData tool = (RsToolData)datas[i];
                if (tool.Name == name)
                    return tool;
            }
            return null;
        }

        /// <summary>
        /// Throws ArgumentException for a null task or an empty prefix. The loop runs at most once
        /// per declaration. For example, with p1 and p2 declared and prefix p, it returns 3.
        /// </summary>
        public static int FindFreeDataDeclarationIndex(RsTask task, string prefix)
        {
            if ((task == null) || (prefix.Length == 0))
                throw new System.ArgumentException();

            int ix = 1;

            for (int i = 0; i < task.DataDeclarations.Count; i++)
            {
                if (task.FindDataDeclarationFromModuleScope(prefix + ix.ToString(), string.Empty) == null)
                    break;
                ix++;
            }
            return ix;
        }

        /// <summary>
        /// The inner loop only bounds the checks; the same name is looked up once per declaration.
        /// On a hit, goto restart rechecks every task from the first with the larger number, so the
        /// result is free in all tasks. A task with no declarations is never queried.
        /// </summary>
        public static int FindFreeDataDeclarationIndex(RsIrc5Controller system, string prefix)
        {
            int ix = 1;
        restart:
            for (int j = 0; j < system.Tasks.Count; j++)
            {
                for (int i = 0; i < system.Tasks[j].DataDeclarations.Count; i++)
                {
                    if (system.Tasks[j].FindDataDeclarationFromModuleScope(prefix + ix.ToString(), string.Empty) != null)
                    {
                        ix++;
                        goto restart; // the new index must be checked in the earlier tasks too
                    }
                }
            }
            return ix;
        }

        /// <summary>
        /// Collects generic data declaration names from robot-arm tasks into a set, then returns
        /// the first prefix plus number not in it. Names are compared exactly.
        /// </summary>
        public static int FindFreeIndex(RsIrc5Controller controller, string prefix)
        {
            int ix = 1;
            Hashtable variableNames = new Hashtable();

            foreach (RsTask task in controller.Tasks)
            {
                if (task.Mechanism.MechanismType == MechanismType.RobotArm)
                {
                    RsDataDeclaration[] decls = task.FindDataDeclarationsByType(typeof(RsGenericDataDeclaration));
                    foreach (RsDataDeclaration decl in decls)
                    {
                        if (!variableNames.Contains(decl.Name))
                            variableNames.Add(decl.Name, null);
                    }
                }
            }

            while (variableNames.Contains(prefix + ix))
            {
                ix++;
            }

            return ix;
        }


        /// <summary>
        /// Only enabled kinematics whose mechanism is a robot arm are searched. The restart makes
        /// the number free across all of them.
        /// </summary>
        public static int FindFreeSyncIdentIndex(CKT_KinematicsCollection kinCollection, string syncidentprefix)
        {
            int ix = 1;

        restart:
            foreach (CKT_Kinematics kinematic in kinCollection)
            {
                if ((kinematic.Enabled) && (kinematic.ParentMechanismAKS.MechanismType == MechanismType.RobotArm))
                {
                    RsTask task = kinematic.ParentMechanismAKS.Task;
                    for (int i = 0; i < task.DataDeclarations.Count; i++)
                    {
                        if (task.FindDataDeclarationFromModuleScope(syncidentprefix + ix.ToString(), string.Empty) != null)
                        {
                            ix++;
                            goto restart; // the new index must be checked in the earlier tasks too
                        }
                    }
                }
            }
            return ix;
        }

        /// <summary>
        /// There is no restart here: the number rises once per hit as the loop runs. For example,
        /// with paths P1 and P2 and prefix P, two iterations give 3.
        /// </summary>
        public static int FindFreePathIndex(RsTask task, string pathprefix)
        {
            int ix = 1;
            for (int i = 0; i < task.PathProcedures.Count; i++)
            {
                if (task.FindPathProcedureFromModuleScope(pathprefix + ix.ToString(), string.Empty) != null)
                    ix++;
            }
            return ix;
        }
    }
}
