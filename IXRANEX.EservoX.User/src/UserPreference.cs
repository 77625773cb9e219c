/*
 * Declares a class with no members except an empty parameterless constructor.
 */
namespace IXRANEX.EservoX.User
{
    /// <summary>
    /// 用于保存用户使用习惯。
    /// </summary>
    public class UserPreference
    {
        public UserPreference()
        {
        }
    }
}
