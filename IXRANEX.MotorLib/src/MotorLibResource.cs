/*
 * Holds no state; the class has only a parameterless constructor.
 */
namespace IXRANEX.MotorLib
{
    public class MotorLibResource
    {
        public MotorLibResource()
        { }
    }
}
