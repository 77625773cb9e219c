/*
 * Defines uint record-type codes, numbered 1 to 7, each naming one kind of record such as project
 * info, communication settings, editor and monitor parameters, or system configuration.
 */
namespace IXRANEX.EservoX.File.Legacy
{
    /// <summary>记录类型定义</summary>
    public static class DataRecordType
    {
        public const uint DataRecordList = 1;

        /// <summary>工程信息</summary>
        public const uint ProjectInfoRecord = 2;

        /// <summary>通讯配置</summary>
        public const uint CommSettingRecord = 3;

        /// <summary>编辑器及监视器参数</summary>
        public const uint ParamEditorDataRecord = 4;

        /// <summary>系统配置（DBUS配置）</summary>
        public const uint DbusConfigDataRecord = 5;

        public const uint PosSheetDataRecord = 6;

        public const uint ECamDataRecord = 7;
    }
}
