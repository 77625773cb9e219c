namespace IXRANEX.Enums
{
    /// <summary>
    /// 参数生效时间（与PnInfo.EffectiveTime比较的uint值）
    /// </summary>
    public static class EnumEffectiveTime
    {
        /// <summary>
        /// 只读：导入参数文件时不取文件中的值（ParamValueEffectiveText中3为只读）
        /// </summary>
        public const uint ViPlvaAfterDisable = 3;
    }
}
