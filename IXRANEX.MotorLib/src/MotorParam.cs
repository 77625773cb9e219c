/*
 * Holds one parameter's metadata and raw value bytes. The constructors derive the ID from index
 * and subIndex and copy the initial bytes into a fixed 32-byte Data array. The typed Set/Get
 * methods touch that array only when the stored type code matches. Data, MinValue and MaxValue
 * return the internal arrays, so callers change stored bytes in place. Bit mask and offset are
 * stored for split-word parameters, but no method here applies them.
 */
using System;
using System.Text;

namespace IXRANEX.MotorLib
{
    public class MotorParam
    {
        bool enabled;
        public bool Enabled
        {
            set { enabled = value; }
            get { return enabled; }
        }

        bool visible;
        public bool Visible
        {
            set { visible = value; }
            get { return visible; }
        }

        bool writeEnabled;
        public bool WriteEnabled
        {
            set { writeEnabled = value; }
            get { return writeEnabled; }
        }

        bool readEnabled;
        public bool ReadEnabled
        {
            set { readEnabled = value; }
            get { return readEnabled; }
        }

        /// <summary>
        /// Holds the last message caught by the typed accessors and is never returned, so a failure
        /// shows only as a zero or empty result or an unchanged value.
        /// </summary>
        string theDummyMessage = "";
        string name = "";
        string text = "";
        string unit = "";
        string note = "";

        uint id = ushort.MaxValue;

        ushort index;
        byte subIndex;

        ushort dataType;
        int dataByteSize;

        /// <summary>
        /// Fixed at 32 bytes whatever DataByteSize is, so a size above 32 makes the constructor's
        /// Array.Copy throw; bytes past DataByteSize start as zero.
        /// </summary>
        byte[] data = new byte[32];
        byte[] minValue = new byte[32];
        byte[] maxValue = new byte[32];

        ushort bitOffset;
        ushort bitMask16Bit;
        uint bitMask32Bit;

        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        public string Text
        {
            set { text = value; }
            get { return text; }
        }

        public string Unit
        {
            set { unit = value; }
            get { return unit; }
        }

        public string Note
        {
            set { note = value; }
            get { return note; }
        }

        public uint ID
        {
            get{  return id;    }
        }

        public ushort Index
        {
            set { index = value; }
            get { return index; }
        }

        public byte SubIndex
        {
            set { subIndex = value; }
            get { return subIndex; }
        }

        public ushort DataType
        {
            get { return dataType; }
        }

        public int DataByteSize
        {
            get { return dataByteSize; }
        }

        public byte[] Data
        {
            get { return data; }
        }

        public byte[] MinValue
        {
            get { return minValue; }
        }

        public byte[] MaxValue
        {
            get { return maxValue; }
        }

        // for bit param
        public ushort BitOffset
        {
            set { bitOffset = value; }
            get { return bitOffset; }
        }

        // for bit param
        public ushort BitMask16Bit
        {
            set { bitMask16Bit = value; }
            get { return bitMask16Bit; }
        }

        // for bit param
        public uint BitMask32Bit
        {
            set { bitMask32Bit = value; }
            get { return bitMask32Bit; }
        }

        /// <summary>
        /// For a plain parameter, ID = index * 100 + subIndex (1602 and 0 give 160200) and all bit
        /// fields are zero. IDs stay distinct only while subIndex is below 100, since 1600 with 100
        /// equals 1601 with 0. The copy throws if _data is shorter than _dataByteSize.
        /// </summary>
        public MotorParam(ushort _index, byte _subIndex, ushort _dataType, int _dataByteSize, byte[] _data)
        {
            index = _index;
            subIndex = _subIndex;

            // The 100u literal makes the product uint; the largest case, 65535 * 100 + 255 =
            // 6,553,755, fits.
            id = _index * 100u + _subIndex;

            dataType = _dataType;
            dataByteSize = _dataByteSize;

            Array.Copy(_data, data, dataByteSize);

            bitOffset = 0;
            bitMask16Bit = 0;
            bitMask32Bit = 0;
        }

        /// <summary>
        /// Split-word form with a 16-bit mask; BitMask32Bit is not assigned and stays 0. Int
        /// constant masks that fit in ushort bind here rather than to the uint overload.
        /// </summary>
        public MotorParam(ushort _index, byte _subIndex, ushort _dataType, int _dataByteSize, byte[] _data, ushort _bitMask, ushort _bitOffset)
        {
            index = _index;
            subIndex = _subIndex;

            id = _index * 100u + _subIndex;

            dataType = _dataType;
            dataByteSize = _dataByteSize;

            Array.Copy(_data, data, dataByteSize);

            bitOffset = _bitOffset;
            bitMask16Bit = _bitMask;
        }

        /// <summary>
        /// The 32-bit mask form, where BitMask16Bit stays 0. It is reached with a uint argument or
        /// an int constant too large for ushort.
        /// </summary>
        public MotorParam(ushort _index, byte _subIndex, ushort _dataType, int _dataByteSize, byte[] _data, uint _bitMask, ushort _bitOffset)
        {
            index = _index;
            subIndex = _subIndex;

            id = _index * 100u + _subIndex;

            dataType = _dataType;
            dataByteSize = _dataByteSize;

            Array.Copy(_data, data, dataByteSize);

            bitOffset = _bitOffset;
            bitMask32Bit = _bitMask;
        }

        /// <summary>
        /// Writes the two bytes of value in the machine's byte order. On any other type code the
        /// call does nothing and raises no error.
        /// </summary>
        public void SetParamValue(ushort value)
        {
            if (dataType == MotorParamDataType.UNS16)
            {
                try
                {
                    Array.Copy(BitConverter.GetBytes(value), data, 2);
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                }
            }
        }

        /// <summary>
        /// Returns 0 both for a stored zero and for a parameter that is not UNS16. On a split-word
        /// entry the whole 16-bit word is returned, not the masked field.
        /// </summary>
        public ushort GetParamValue_UNS16()
        {
            ushort t;
            if (dataType == MotorParamDataType.UNS16)
            {
                try
                {
                    t = BitConverter.ToUInt16(data, 0);
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                    t = 0;
                }
                return t;
            }

            return 0;
        }


        /// <summary>
        /// Writes 4 bytes only when the type code is FLOAT, otherwise does nothing.
        /// </summary>
        public void SetParamValue(float value)
        {
            if (dataType == MotorParamDataType.FLOAT)
            {
                try
                {
                    Array.Copy(BitConverter.GetBytes(value), data, 4);
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                }
            }
        }

        public float GetParamValue_FLOAT()
        {
            float t;
            if (dataType == MotorParamDataType.FLOAT)
            {
                try
                {
                    t = BitConverter.ToSingle(data, 0);
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                    t = 0;
                }
                return t;
            }

            return 0;
        }

        /// <summary>
        /// Encoding.ASCII turns non-ASCII characters into '?'. Text at least DataByteSize bytes
        /// long is cut to that length with no terminator: 20 characters into a 16-byte field keep
        /// the first 16. Shorter text first clears all 32 bytes and is then copied, leaving zero
        /// padding. A null value throws inside the try and leaves Data unchanged.
        /// </summary>
        public void SetParamValue(string value)
        {
            if (dataType == MotorParamDataType.ASCII_STRING)
            {
                try
                {
                    byte[] stringArray = Encoding.ASCII.GetBytes(value);
                    if (stringArray != null)
                    {
                        if (stringArray.Length >= dataByteSize)
                        {
                            Array.Copy(stringArray, data, dataByteSize);
                        }
                        else
                        {
                            Array.Clear(data, 0, data.Length);
                            Array.Copy(stringArray, data, stringArray.Length);
                        }
                    }
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                }
            }
        }

        /// <summary>
        /// Returns exactly DataByteSize characters, trailing zero bytes included, unlike
        /// MotorLibHelper.MotorParamValueText, which trims them.
        /// </summary>
        public string GetParamValue_ASCII_STRING()
        {
            string t;
            if (dataType == MotorParamDataType.ASCII_STRING)
            {
                try
                {
                    t = Encoding.ASCII.GetString(data, 0, dataByteSize);
                }
                catch (Exception e)
                {
                    theDummyMessage = e.Message;
                    t = ""; ;
                }
                return t;
            }

            return "";
        }
    }
}
