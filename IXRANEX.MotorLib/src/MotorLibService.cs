/*
 * A process-wide static front over one shared MotorLibManager. Load creates a single library under
 * a fixed name, and the getters forward to the manager.
 */
namespace IXRANEX.MotorLib
{
    public static class MotorLibService
    {
        static MotorLibManager theMotorLibMgr = new MotorLibManager();

        /// <summary>
        /// Repeated calls reuse the existing library, so the count stays at 1; nothing shown here
        /// adds motors to it.
        /// </summary>
        public static void Load()
        {
            theMotorLibMgr.CreateMotorLib("GSD700 Motors");
        }

        public static int GetMotorLibCount()
        {
            return theMotorLibMgr.MotorLibCount;
        }

        public static MotorLib[] GetMotorLibItems()
        {
            return theMotorLibMgr.GetMotorLibItems();
        }

        public static MotorLib GetMotorLib(int index)
        {
            return theMotorLibMgr.GetMotorLib(index);
        }

        public static MotorLib GetMotorLib(string motorLibName)
        {
            return theMotorLibMgr.GetMotorLib(motorLibName);
        }

        /// <summary>
        /// Returns null if either the library name or the motor model is not found.
        /// </summary>
        public static Motor GetMotor(string motorLibName, string motorModel)
        {
            MotorLib motorLib = theMotorLibMgr.GetMotorLib(motorLibName);
            if (motorLib != null)
            {
                return motorLib.GetMotor(motorModel);
            }

            return null;
        }
    }
}
