using System;
using System.Collections;
using System.IO;

using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

using DRAVEVIO.Robotics.Math;

using QualeLia.MultiMove.API;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    public class Systems
    {
        #region Interface

        /// <summary>
        /// Get the number of available systems in the active station
        /// </summary>
        public int SystemCount
        {
            get
            {
                // The cast throws InvalidCastException if the active project is not a Station.
                Station ws = (Station)Project.ActiveProject;
                return ws.Irc5Controllers.Count;
            }
        }

        /// <summary>
        /// Get all available systems in the active station
        /// </summary>
        /// <returns></returns>
        public static ArrayList GetSystems()
        {
            ArrayList systems = new ArrayList();

            Station ws = (Station)Project.ActiveProject;
            foreach (RsIrc5Controller system in ws.Irc5Controllers)
            {
                systems.Add(system);
            }

            return systems;
        }

        /// <summary>
        /// Get an arraylist of mechanisms configured under the specified system
        /// </summary>
        /// <param name="system"></param>
        /// <returns></returns>
        public static ArrayList GetMechanisms(RsIrc5Controller system)
        {
            // Each mechanism is listed once, even when several mechanical units share it. Only
            // robot, mechanical unit and positioner kinds are included.
            ArrayList mechanisms = new ArrayList();

            RsIrc5Controller sys = system;
            for (int i = 0; i < sys.MechanicalUnits.Count; i++)
            {
                RsMechanicalUnit mu = sys.MechanicalUnits[i];
                if (!mechanisms.Contains(mu.Mechanism))
                {
                    if (mu.MechanicalUnitType == MechanicalUnitType.Robot || mu.MechanicalUnitType == MechanicalUnitType.MechanicalUnit || mu.MechanicalUnitType == MechanicalUnitType.Positioner)
                    {
                        mechanisms.Add(sys.MechanicalUnits[i].Mechanism);
                    }
                }
            }

            return mechanisms;
        }

        /// <summary>
        /// Determine the type of the specified system from its mechanisms.  
        /// To be configured as a multimove system exactly one independent mechanism and at least one extended mechanism must be present on the controller
        /// </summary>
        /// <param name="system">filename of the system (not complete path)</param>
        /// <returns>the type of the specified system</returns>
        public static SystemType IsMultiMoveSystem(string system)
        {
            int noOfEs = 0;
            int noOfIs = 0;

            ArrayList mechanisms = new ArrayList();

            foreach (RsIrc5Controller sys in GetSystems())
            {
                // Only the file name of SystemPath is compared, so all controllers whose system
                // folder name matches are counted together.
                if (System.IO.Path.GetFileName(sys.SystemPath) == system)
                {

                    for (int i = 0; i < sys.MechanicalUnits.Count; i++)
                    {
                        RsMechanicalUnit mu = sys.MechanicalUnits[i];
                        // The mechanism is recorded before the type test, so each mechanism is
                        // counted at most once, by its first unit.
                        if (!mechanisms.Contains(mu.Mechanism))
                        {
                            mechanisms.Add(mu.Mechanism);
                            if (mu.MechanicalUnitType == MechanicalUnitType.Robot || mu.MechanicalUnitType == MechanicalUnitType.MechanicalUnit || mu.MechanicalUnitType == MechanicalUnitType.Positioner)
                            {
                                // The role is looked up by unit index. A tool role counts as
                                // extended; every other role counts as independent.
                                if (MechanismTools.GetKinematicRole(sys, i) == CKT_Kinematics.eKT_KinRole.kinRoleTool)
                                {
                                    noOfEs=noOfEs+1;
                                }
                                else
                                {
                                    noOfIs=noOfIs+1;
                                }
                            }
                        }
                    }
                }
            }
            // Example: 1 independent and 2 extended gives MultiConfigured. 2 independent and none
            // extended gives MultiNotConfigured. One mechanism, or no matching system, gives
            // Single.
            if ((noOfEs + noOfIs) < 2)
            {
                return SystemType.Single;
            }
            else if (noOfIs == 1 && noOfEs >= 1)
            {
                return SystemType.MultiConfigured;
            }
            else
            {
                return SystemType.MultiNotConfigured;
            }
        }

        /// <summary>
        /// Available system types in the active station
        /// </summary>
        public enum SystemType
        {
            /// <summary>
            /// The system contains fewer than two mechanisms
            /// </summary>
            Single,

            /// <summary>
            /// The system contains more than one mechanism and is configured as a multimove system
            /// </summary>
            MultiConfigured,

            /// <summary>
            /// The system contains more than one mechanism but is not configured as a multimove system
            /// </summary>
            MultiNotConfigured,
        }

        #endregion

    }
}
