/*
 * Holds a drive's parameter-editing feature: whether editing is supported and the group
 * configuration that goes with it. Both values can be set only from inside the assembly.
 */
namespace IXRANEX.ProductInfo.Drive.Feature
{
    /// <summary>
    /// 驱动器功能特性。
    /// </summary>
    public class DriveFeature
    {
        private bool paramEditorEnabled = false;
        /// <summary>
        /// Stays null until set internally; nothing in this class ties it to paramEditorEnabled.
        /// </summary>
        private ParameterEditorConfig theParamEditorCfg;

        /// <summary>
        /// 是否支持参数编辑。
        /// </summary>
        public bool ParamEditorEnabled
        {
            get { return paramEditorEnabled; }
            internal set { paramEditorEnabled = value; }
        }
        /// <summary>
        /// 参数编辑配置（参数分组），不支持参数编辑时为null。
        /// </summary>
        public ParameterEditorConfig ParamEditorCfg
        {
            get { return theParamEditorCfg; }
            internal set { theParamEditorCfg = value; }
        }
    }
}
