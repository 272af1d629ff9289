namespace DRAVEVIO.Robotics.RobotStudio.Addins.MultiMove
{
    /// <summary>
    /// AddinStart defines the view instantiation and Addin Start of this AddIn.
    /// </summary>
    public class AddinStart
    {
        /// <summary>
        /// Entry point; builds the GUIManager without keeping a reference to it.
        /// </summary>
        public static void AddinMain()
		{
			// Connect the GUI to RobotStudio
			new GUIManager();
		}

    }
}
