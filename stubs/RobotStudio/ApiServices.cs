// Stand-in for the host's (RobotStudio-like CAD host) internal API services: only the call MultiMove makes.
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace RobotStudio.API.Internal
{
    public static class ApiServices
    {
        public static class Controller
        {
            public static Flange? GetFirstFlangeForMechUnit(RsMechanicalUnit mechanicalUnit)
            {
                Flange[] flanges = mechanicalUnit.Mechanism.GetFlanges();
                return flanges.Length > 0 ? flanges[0] : (Flange?)null;
            }
        }
    }
}
