/*
 * Holds the add-in's current help topic in one static property, with the enum listing the topics,
 * and its private constructor stops the class from being instantiated.
 */
namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
	/// <summary>
	/// Summary description for HelpContext.
	/// </summary>
	internal class HelpContext
	{
		private static ContextHelp _contexthelpid;

		private HelpContext()
		{
    }

        /// <summary>
        /// One value is shared by all callers, and the help handler passes the enum member's name,
        /// not its number, to the help service.
        /// </summary>
        public static ContextHelp ContextHelpID
        {
            get
            {
                return _contexthelpid;
                
            }
            set
            {
                _contexthelpid = value;
            }
        }

        /// <remarks>
        /// Specifies the context help id
        /// </remarks>
        public enum ContextHelp
        {
            MultiMoveSetup = 0,
            MultiMoveMotionBehavior = 1,
            MultiMoveCreatePaths = 2,
            MultiMoveMultiTeach = 3,
            MultiMoveTools = 4,
            MultiMoveConfigureWizard = 5,
            MultiMoveAnalyzePath = 6,
            MultiMoverecalculateID = 7,
            MultiMoveConvertPath = 8,
            MultiMoveCreateTasklist = 9,
            MultiMoveCreateSyncIdent = 10,
            MultiMoveTest = 11,
        }
  }
}
