/*
 * Type codes stored in MotorParam.DataType as plain ushort constants, so any other value is
 * accepted and matches no branch in the accessors or the text formatter.
 */
namespace IXRANEX.MotorLib
{
    public static class MotorParamDataType
    {
        public const ushort NA = 0x0000;
        public const ushort UNS16 = 0x0001;
        public const ushort UNS32 = 0x0002;
        public const ushort INT16 = 0x0003;
        public const ushort INT32 = 0x0004;
        public const ushort FLOAT = 0x0005;
        public const ushort ASCII_STRING = 0x000A;
    }
}
