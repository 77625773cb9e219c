/*
 * Builds fixed directory and file names by concatenation; for example, drive model "D1" and motor
 * model "M2" give "ML_D1_V0001" and "M_D1_M2_V0001.vmm".
 */
namespace IXRANEX.MotorLib
{
    public static class MotorFileHelper
    {
        public static string GetRootDirectoryName()
        {
            return "MotorLib";
        }

        public static string GetMotorLibDirectoryName(string driveModel)
        {
            return "ML_" + driveModel + "_V0001";
        }

        public static string GetMotorFileName(string driveModel, string motorModel)
        {
            return "M_" + driveModel + "_" + motorModel + "_V0001.vmm";
        }
    }
}
