/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace IXRANEX.MotorLib
{
    public class MotorLibLanguage
    {
        public MotorLibLanguage()
        { }  
    }
}
