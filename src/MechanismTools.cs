/*
 * Static helpers over station and controller data that select a mechanism in the graphics,
 * classify mechanisms and kinematics, and find entries by name or role. Each finder returns the
 * first match in collection order, or null.
 */
using System.Collections;
using QualeLia.MultiMove.API;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Summary description for MechanismTools.
	/// </summary>
	internal class MechanismTools
	{
		private MechanismTools()
		{
		}
		// Highlight the selected mechanism
		public static void HighLightMechanism(string MechanismName)
		{
          // The active project must be a Station. Every mechanism is added to or removed from the
          // selection, so only mechanisms with that name stay selected and non-mechanism
          // selections are untouched.
          Station stn = Project.ActiveProject as Station;
          GraphicComponent[] mechanisms = stn.FindGraphicComponentsByType(typeof(Mechanism));
          foreach (GraphicComponent gc in mechanisms)
          {
            if (gc.Name == MechanismName)
            {
              Selection.SelectedObjects.Add(gc);
            }
            else
            {
              Selection.SelectedObjects.Remove(gc);
            }
          }
		}

		public static bool IsExtAxisAloneInTask(Mechanism mech)
		{
            // True only for an external axis whose own mechanical units match all units in its
            // task by count.
            RsMechanicalUnit[] mechUnit = (mech.Task.Parent as RsIrc5Controller).FindMechanicalUnitsByMechanism(mech);
            RsMechanicalUnit[] mechTaskUnits = RsIrc5Controller.FindMechanicalUnitsByTask(mech.Task);
            if (mech.MechanismType == MechanismType.ExternalAxis && mechUnit.Length == mechTaskUnits.Length)
                return true;
            else return false;
		}

		/// <summary>
		/// Returns the tool role when any work object in the unit's task has a non-empty,
		/// non-programmed user frame unit naming a different unit. Otherwise it returns the
		/// workpiece role.
		/// </summary>
		public static CKT_Kinematics.eKT_KinRole GetKinematicRole(RsIrc5Controller controller, int mechanicalUnitIndex)
		{
            RsDataDeclaration[] dataDec = controller.MechanicalUnits[mechanicalUnitIndex].Mechanism.Task.FindDataDeclarationsByType(typeof(RsWorkObject));
            foreach (RsDataDeclaration data in dataDec)
            {
                RsWorkObject wObj = data as RsWorkObject;
                if (wObj.UserFrameMechanicalUnit.Length != 0 && wObj.UserFrameProgrammed == false
                    && wObj.UserFrameMechanicalUnit != controller.MechanicalUnits[mechanicalUnitIndex].Name)
                {
                    return CKT_Kinematics.eKT_KinRole.kinRoleTool;
                }
            }
          
			return CKT_Kinematics.eKT_KinRole.kinRoleWorkpice;
		}

		public static CKT_Kinematics GetKinematic(CKT_KinematicsCollection kinCollection, string kinematic)
		{
          foreach (CKT_Kinematics kin in kinCollection)
          {
            if (kin.NameAKS == kinematic)
              return kin;
          }
          return null;
		}

		public static Mechanism GetMechanism(ArrayList mechanisms, string mechanism)
		{
          foreach (Mechanism mech in mechanisms)
          {
            if (mech.Name == mechanism)
              return mech;
          }
          return null;
		}

		public static CKT_Kinematics GetWorkpieceRobot(CKT_KinematicsCollection kinCollection)
		{
          foreach (CKT_Kinematics kin in kinCollection)
          {
            if (kin.KinRole == CKT_Kinematics.eKT_KinRole.kinRoleWorkpice )
              return kin;
          }
          return null;
		}
	}
}
