/*
 * Turns a raw parameter byte buffer into display text according to its type code, returning "N/A"
 * for an unknown code or for any conversion failure.
 */
using System;

using System.Text;

namespace IXRANEX.MotorLib
{
    public static class MotorLibHelper
    {
        /// <summary>
        /// Records only the last conversion error; nothing in this class reads it back.
        /// </summary>
        static string theDummyMessage = "";

        /// <summary>
        /// byteSize is used only for ASCII_STRING. Numeric types are read from offset 0 with
        /// BitConverter, so a null buffer or one too short for the type throws and ends as "N/A".
        /// </summary>
        public static string MotorParamValueText(ushort dataType, byte[] buffer, int byteSize)
        {
            try
            {
                if (dataType == MotorParamDataType.UNS16)
                {
                    ushort value = BitConverter.ToUInt16(buffer, 0);
                    return value.ToString();
                }
                else if (dataType == MotorParamDataType.UNS32)
                {
                    uint value = BitConverter.ToUInt32(buffer, 0);
                    return value.ToString();
                }
                else if (dataType == MotorParamDataType.INT16)
                {
                    Int16 value = BitConverter.ToInt16(buffer, 0);
                    return value.ToString();
                }
                else if (dataType == MotorParamDataType.INT32)
                {
                    Int32 value = BitConverter.ToInt32(buffer, 0);
                    return value.ToString();
                }
                else if (dataType == MotorParamDataType.FLOAT)
                {
                    float value = BitConverter.ToSingle(buffer, 0);
                    return value.ToString();
                }
                else if (dataType == MotorParamDataType.ASCII_STRING)
                {
                    // Zero bytes are trimmed from both ends, so a 16-byte field holding "AB"
                    // followed by 14 zeros shows as "AB".
                    string value = Encoding.ASCII.GetString(buffer, 0, byteSize).Trim('\0');
                    return value;
                }
                else
                {
                    return "N/A"; ;
                }

            }
            catch (Exception e)
            {
                theDummyMessage = "MotorParamValueText(): " + e.Message;
                return "N/A";
            }            
        }
    }
}
