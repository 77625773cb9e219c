/*
 * Each member has an explicit ushort value, so reordering the members does not change the codes 0
 * to 4.
 */
namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 通讯指令（EcMasterCommIns.DataType）中的对象数据类型代码，
    /// 与参数数据类型10、11、20、21、30依次对应0-4。
    /// </summary>
    public enum EcatObjectDataTypeFlags : ushort
    {
        UINT8 = 0,
        UINT16 = 1,
        UINT32 = 2,
        INT32 = 3,
        VISIBLE_STRING = 4,
    }
}
