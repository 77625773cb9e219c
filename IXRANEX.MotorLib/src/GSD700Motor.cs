/*
 * Builds the fixed parameter table for one motor type: the constructor runs Initialize, which
 * creates each MotorParam with a preset or zeroed value buffer, sets its flags and display
 * strings, gives some a byte range, and registers it through the inherited AddParam. Each ID is
 * index * 100 + subIndex, so the 23 entries run from 160000 to 165000. Two indexes, 1601 and 1605,
 * are each split into a low-byte and a high-byte entry. Initialize then fills the inherited
 * display-order list with 22 of those IDs, leaving the check word 165000 out.
 * LoadParamDefinedValue overwrites a registered parameter's raw bytes from an outside buffer.
 */
using System;
using System.Collections.Generic;

namespace IXRANEX.MotorLib
{
    public class GSD700Motor : Motor
    {
        /// <summary>
        /// Copies exactly DataByteSize bytes from the start of buffer into the parameter's own Data
        /// array, so the value changes in place for everyone holding that MotorParam. An ID that
        /// matches nothing is ignored with no error. A null buffer, or one shorter than
        /// DataByteSize, makes Array.Copy throw, and nothing here catches it.
        /// </summary>
        public void LoadParamDefinedValue(uint id, byte[] buffer)
        {
            // With duplicate IDs this finds only the first parameter registered under the ID, so
            // only that one is updated.
            MotorParam param = GetParamByID(id);
            if (param != null)
            {
                Array.Copy(buffer, param.Data, param.DataByteSize);
            }
        }

        public GSD700Motor()
        {
            // initlaize
            Initialize();
        }

        /// <summary>
        /// Each block below follows the same steps: a fresh buffer holding the default bytes, a
        /// MotorParam whose constructor copies that buffer into its own 32-byte Data array, then
        /// flags and strings, then AddParam. Because the constructor copies, reusing the local
        /// buffer variable in the next block does not touch earlier parameters.
        /// </summary>
        void Initialize()
        {
            // new param items, each with unique ID, value are default
            byte[] buffer = { 0x01, 0x00 }; // ID:160000, Version=1.0
            // Index 1600 with subIndex 0 gives ID 160000. On a little-endian machine, the bytes
            // 0x01, 0x00 read back as 1 through GetParamValue_UNS16. Unlike most entries, Visible
            // is false.
            MotorParam param = new MotorParam(1600, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = false;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Version";
            param.Text = "电机库版本";
            param.Unit = "";
            param.Note = "V1.0";
            AddParam(param);

            buffer = new byte[] { 0x00, 0x00 }; // ID:160101, CarryFrequency=0
            // The int literals 0x00FF and 0 are constants that fit both ushort and uint. C# picks
            // the ushort overload because ushort converts to uint, so this sets BitMask16Bit to
            // the low-byte mask with offset 0 and leaves BitMask32Bit at 0. The ID is 1601 * 100 +
            // 1 = 160101.
            param = new MotorParam(1601, 1, MotorParamDataType.UNS16, 2, buffer, 0x00FF, 0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CarryFrequency";
            param.Text = "电流环控制频率";
            param.Unit = "";
            param.Note = "0: 32KHz, 1: 24KHz, 2: 16KHz, 3: 8KHz";
            // MinValue and MaxValue are raw byte arrays; bytes 0 and 1 form a 16-bit value, low
            // byte first, so the range here is 0 to 3. The setters in MotorParam do not read these
            // bounds.
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 3;
            param.MaxValue[1] = 0;
            AddParam(param);

            buffer = new byte[] { 0x00, 0x00 }; // ID:160102, UVWOutSequence=0
            // Same index as the previous entry but subIndex 2, giving ID 160102. Mask 0xFF00 with
            // offset 8 describes the high byte of that 16-bit word, so a field value v corresponds
            // to (word & 0xFF00) >> 8. The entry still has its own separate 2-byte Data buffer.
            param = new MotorParam(1601, 2, MotorParamDataType.UNS16, 2, buffer, 0xFF00, 8);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "UVWOutSequence";
            param.Text = "驱动器UVW输出相序";
            param.Unit = "";
            param.Note = "0: UVW, 1: UWV, 2: VUW, 3: VWU, 4: WUV, 5: WVU，电机动力线";
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            // Range 0 to 5, one value for each of the six phase orders listed in Note.
            param.MaxValue[0] = 5;
            param.MaxValue[1] = 0;
            AddParam(param);

            buffer = new byte[2]; // ID:160200, TLoopKp=0
            Array.Clear(buffer, 0, buffer.Length);
            // The five-argument constructor gives a plain whole-word parameter, with both masks
            // and the offset at zero.
            param = new MotorParam(1602, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TLoopKp";
            param.Text = "电流环比例增益（Kp）";
            param.Unit = "";
            param.Note = "通过电流环增益整定获取";
            AddParam(param);

            buffer = new byte[2]; // ID:160300, TLoopKi=0
            Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1603, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TLoopKi";
            param.Text = "电流环积分增益（Ki）";
            param.Unit = "";
            param.Note = "通过电流环增益整定获取";
            AddParam(param);

            buffer = new byte[2]; // ID:160400, Type=0
            Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1604, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Type";
            param.Text = "电机类型";
            param.Unit = "";
            param.Note = "0：永磁同步电机（PMSM）";
            AddParam(param);

            buffer = new byte[2]; // ID:160501, EncoderType=0 
            Array.Clear(buffer, 0, buffer.Length);
            // Second split word: index 1605, subIndex 1 (ID 160501) takes the low byte, and a
            // MaxValue of 255 allows the whole byte, not only the codes listed in Note.
            param = new MotorParam(1605, 1, MotorParamDataType.UNS16, 2, buffer, 0x00FF, 0);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderType";
            param.Text = "编码器类型";
            param.Unit = "";
            param.Note = "2:TAMAGAWA单圈绝对值 3:TAMAGAWA多圈绝对值 4:REAGLE单圈绝对值 5:KELI多圈绝对值";
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 255;
            param.MaxValue[1] = 0;
            AddParam(param);

            buffer = new byte[2]; // ID:160502, MultiTurnBits=0
            Array.Clear(buffer, 0, buffer.Length);
            // ID 160502 takes the high byte of index 1605, with a range of 0 to 32 held in byte 0
            // of MaxValue.
            param = new MotorParam(1605, 2, MotorParamDataType.UNS16, 2, buffer, 0xFF00, 8);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderType";
            param.Text = "多圈位数";
            param.Unit = "";
            param.Note = "多圈数据位数，适用多圈绝对值编码器";
            param.MinValue[0] = 0;
            param.MinValue[1] = 0;
            param.MaxValue[0] = 32;
            param.MaxValue[1] = 0;
            AddParam(param);

            buffer = new byte[4]; // ID:160700
            System.Array.Clear(buffer, 0, buffer.Length);
            // A 4-byte UNS32 entry. MotorParam has typed accessors only for UNS16, FLOAT and
            // ASCII_STRING, so this value is read through MotorLibHelper.MotorParamValueText or
            // the raw Data bytes.
            param = new MotorParam(1607, 0, MotorParamDataType.UNS32, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EncoderResolution";
            param.Text = "编码器分辨率";
            param.Unit = "PLS";
            param.Note = "单位：脉冲，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:161300
            System.Array.Clear(buffer, 0, buffer.Length);
            // FLOAT entries hold 4 bytes. SetParamValue(float) and GetParamValue_FLOAT act on them
            // because the stored type code matches.
            param = new MotorParam(1613, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RatedCurrent";
            param.Text = "额定电流";
            param.Unit = "A rms";
            param.Note = "单位：A rms，有效值，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:161500
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1615, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PeakCurrent";
            param.Text = "峰值电流";
            param.Unit = "A rms";
            param.Note = "单位：A rms，有效值，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:161700
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1617, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TorqueConst";
            param.Text = "扭矩系数";
            param.Unit = "Nm/A";
            param.Note = "单位：Nm/A，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:161900
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1619, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CoilResistance";
            param.Text = "线电阻";
            param.Unit = "Ω";
            param.Note = "单位：Ω，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:162100
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1621, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CoilInductance";
            param.Text = "线电感";
            param.Unit = "mH";
            param.Note = "单位：mH，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:162300
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1623, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "EMF";
            param.Text = "反电势系数";
            param.Unit = "V/Krpm";
            param.Note = "单位：V/Krpm，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:162500
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1625, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RotorInertia";
            param.Text = "转子惯量";
            param.Unit = "Kgcm^2";
            param.Note = "单位：Kgcm^2，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[2]; // ID:162700
            System.Array.Clear(buffer, 0, buffer.Length);
            // RatedVelocity and MaxVelocity are UNS16, so a stored speed is limited to 0 through
            // 65535.
            param = new MotorParam(1627, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "RatedVelocity";
            param.Text = "额定速度";
            param.Unit = "RPM";
            param.Note = "单位：RPM，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[2]; // ID:162800
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1628, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "MaxVelocity";
            param.Text = "最大速度";
            param.Unit = "RPM";
            param.Note = "单位：RPM，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[4]; // ID:162900
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1629, 0, MotorParamDataType.UNS32, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PoleOffset";
            param.Text = "磁极偏移量";
            param.Unit = "PLS";
            param.Note = "单位：脉冲，通过磁极校准获取";
            AddParam(param);

            buffer = new byte[2]; // ID:163100
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1631, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "PolePairNumber";
            param.Text = "磁极对数";
            param.Unit = "";
            param.Note = "磁极数量/2，请查阅电机规格书";
            AddParam(param);

            buffer = new byte[16]; // ID:163200
            System.Array.Clear(buffer, 0, buffer.Length);
            // A 16-byte ASCII field. SetParamValue(string) cuts longer text to 16 bytes with no
            // terminator and pads shorter text with zero bytes. GetParamValue_ASCII_STRING returns
            // all 16 characters, padding included.
            param = new MotorParam(1632, 0, MotorParamDataType.ASCII_STRING, 16, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "Model";
            param.Text = "电机型号";
            param.Unit = "";
            param.Note = "型号最长为16个ASCII字符";
            AddParam(param);

            buffer = new byte[4]; // ID:164000
            System.Array.Clear(buffer, 0, buffer.Length);
            param = new MotorParam(1640, 0, MotorParamDataType.FLOAT, 4, buffer);
            param.Enabled = true;
            param.Visible = true;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "TorqueCurrentRatio";
            param.Text = "空载电流加速度比";
            param.Unit = "";
            param.Note = "通过电机空载电流整定获取";
            AddParam(param);

            buffer = new byte[2]; // ID:165000
            System.Array.Clear(buffer, 0, buffer.Length);
            // The check word can be fetched by ID 165000, but Visible is false, and it is the one
            // ID left out of the display-order list that follows.
            param = new MotorParam(1650, 0, MotorParamDataType.UNS16, 2, buffer);
            param.Enabled = true;
            param.Visible = false;
            param.WriteEnabled = true;
            param.ReadEnabled = true;
            param.Name = "CheckSum";
            param.Text = "电机配置数据校验字";
            param.Unit = "";
            param.Note = "";
            AddParam(param);

            // 组织显示顺序
            theParamIDList.AddRange(new uint[]
            {
                160000, 163200, 160400, 163100, 161300, 161500,
                161700, 161900, 162100, 162300, 162500, 162700, 162800,
                160501, 160502, 160700, 162900, 160101, 160102, 160200, 160300, 164000
             });
        }

    }
}
