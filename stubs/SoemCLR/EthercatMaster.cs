// Stand-in for SoemCLR, the EtherCAT master wrapper (SOEM) that drives a real bus. It holds only the
// members EcMasterCommServer uses and does their work on simulated slaves read from one plain text
// file: SOEMCLR_BUS_FILE, or else bus.txt in the program's folder (the format is described at the top of bus.txt).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

namespace SoemCLR
{
    /// <summary>
    /// 从站识别数据：站地址、Pn1300-Pn1349（100字节）、SII前16字节
    /// </summary>
    public class SlaveIdentifyData
    {
        public ushort SlaveAddr;
        public byte[] slavesystemparam = new byte[100];
        public byte[] slavesii = new byte[16];
    }

    public class EthercatMaster
    {
        /// <summary>
        /// Slaves are numbered from 1, as in SOEM; element 0 is unused.
        /// </summary>
        public SlaveIdentifyData[] slaveidentifydata = new SlaveIdentifyData[1];
        public byte[] choosepndata = new byte[8];

        public bool IsConnect { get; private set; }
        public bool IsSuccess { get; private set; }
        public int ScanSlaveCount { get; private set; }
        public int InitErrorIndex { get; private set; }
        public bool CheckThreadStop { get; private set; } = true;
        public bool Stop { get; set; }
        public bool StopCheckConnect { get; set; }
        public bool Startcheckconnect { get; set; }

        private class SimSlave
        {
            public ushort Addr;
            public ushort Alias;
            public bool Init;
            public Dictionary<uint, byte[]> Objects = new Dictionary<uint, byte[]>();
            public Dictionary<uint, byte[]> Factory = new Dictionary<uint, byte[]>();
        }

        /// <summary>
        /// Buses by file path, loaded once, so written values last while the program runs.
        /// </summary>
        private static readonly Dictionary<string, List<SimSlave>> theBuses = new Dictionary<string, List<SimSlave>>();
        private List<SimSlave> theSlaves = new List<SimSlave>();
        private string theNicId = "";
        private readonly object theLock = new object();

        public int Connect(string nicId)
        {
            lock (theLock)
            {
                ScanSlaveCount = 0;
                InitErrorIndex = 0;
                IsConnect = false;
                if (!HasNic(nicId))
                    return -1;
                theNicId = nicId;
                theSlaves = LoadBus();
                ScanSlaveCount = theSlaves.Count;
                slaveidentifydata = new SlaveIdentifyData[ScanSlaveCount + 1];
                for (int i = 1; i <= ScanSlaveCount; i++)
                {
                    slaveidentifydata[i] = new SlaveIdentifyData();
                    if (InitErrorIndex == 0 && theSlaves[i - 1].Init)
                        InitErrorIndex = i;
                }
                IsConnect = ScanSlaveCount > 0;
                return ScanSlaveCount;
            }
        }

        public void DisConnect()
        {
            lock (theLock)
            {
                IsConnect = false;
            }
        }

        /// <summary>
        /// Connection-check loop: the bus stays connected while its adapter is present.
        /// </summary>
        public void CheckIsConnect()
        {
            CheckThreadStop = false;
            try
            {
                while (!StopCheckConnect && IsConnect)
                {
                    if (Startcheckconnect && !HasNic(theNicId))
                        DisConnect();
                    Thread.Sleep(100);
                }
            }
            finally
            {
                CheckThreadStop = true;
            }
        }

        /// <summary>
        /// 1 = present and in PREOP, -1 = present but not in PREOP, -2 = absent.
        /// </summary>
        public int CheckSlave(ushort slaveIndex)
        {
            SimSlave slave = GetSlave(slaveIndex);
            if (slave == null)
                return -2;
            return slave.Init ? -1 : 1;
        }

        public int ReadDriveIdentifyParameters(int slaveIndex)
        {
            lock (theLock)
            {
                if (!IsConnect)
                    return -1;
                SimSlave slave = GetSlave(slaveIndex);
                if (slave == null || slave.Init)
                    return 0;
                SlaveIdentifyData data = slaveidentifydata[slaveIndex];
                data.SlaveAddr = slave.Addr;
                for (int i = 0; i < 50; i++)
                {
                    byte[] value;
                    slave.Objects.TryGetValue(Key(0x2008, (byte)(i + 1)), out value);
                    data.slavesystemparam[i * 2] = value == null ? (byte)0 : value[0];
                    data.slavesystemparam[i * 2 + 1] = value == null ? (byte)0 : value[1];
                }
                data.slavesii[8] = (byte)slave.Alias;
                data.slavesii[9] = (byte)(slave.Alias >> 8);
                return 1;
            }
        }

        /// <summary>About the time, in milliseconds, that one SDO transfer takes a drive on a real bus.</summary>
        const int SdoTime = 1;

        /// <summary>
        /// Starts an SDO transfer: the slave that answers, after the transfer's time, or null with fault -1 (not
        /// connected) or -2 (no answer from that slave).
        /// </summary>
        private SimSlave SdoSlave(ushort slaveAddr, out int fault)
        {
            IsSuccess = false;
            fault = IsConnect ? -2 : -1;
            SimSlave slave = GetSlave(slaveAddr);
            if (slave == null || slave.Init)
                return null;
            Thread.Sleep(SdoTime);
            return slave;
        }

        /// <summary>
        /// 2 = read, data in choosepndata; 1 = SDO abort (object not held); -1 = not connected;
        /// -2 = no answer from that slave.
        /// </summary>
        public int ReadChooseParametersData(ushort slaveAddr, ushort index, byte subIndex, int bufferSize)
        {
            lock (theLock)
            {
                int fault;
                SimSlave slave = SdoSlave(slaveAddr, out fault);
                if (slave == null)
                    return fault;
                byte[] value;
                if (!slave.Objects.TryGetValue(Key(index, subIndex), out value))
                    return 1;
                choosepndata = Copy(value, Math.Max(8, bufferSize));
                IsSuccess = true;
                return 2;
            }
        }

        /// <summary>
        /// Stores the value of any parameter object 0x2000-0x200B (1 = written; 0 = SDO abort); with
        /// readBack, IsSuccess and choosepndata carry the value read back. Writing 1 to Pn3
        /// (0x2000:04) restores the values of the bus file.
        /// </summary>
        public int WriteChooseParametersData(ushort slaveAddr, ushort index, byte subIndex, byte[] buffer, int bufferCount, bool readBack)
        {
            lock (theLock)
            {
                int fault;
                SimSlave slave = SdoSlave(slaveAddr, out fault);
                if (slave == null)
                    return fault;
                if (index < 0x2000 || index > 0x200B || subIndex < 1 || subIndex > (index < 0x2005 ? 200 : 100))
                    return 0;
                byte[] value = Copy(buffer, 8, bufferCount);
                if (index == 0x2000 && subIndex == 4 && BitConverter.ToInt64(value, 0) == 1)
                    slave.Objects = slave.Factory.ToDictionary(o => o.Key, o => (byte[])o.Value.Clone());
                else
                    slave.Objects[Key(index, subIndex)] = value;
                if (readBack)
                {
                    choosepndata = Copy(slave.Objects[Key(index, subIndex)], 8);
                    IsSuccess = true;
                }
                return 1;
            }
        }

        public int Eeprom_ModifyAlia(int slaveIndex, ushort alias)
        {
            lock (theLock)
            {
                if (!IsConnect)
                    return -1;
                SimSlave slave = GetSlave(slaveIndex);
                if (slave == null)
                    return 0;
                slave.Alias = alias;
                return 1;
            }
        }

        private SimSlave GetSlave(int slaveIndex)
        {
            if (!IsConnect || slaveIndex < 1 || slaveIndex > theSlaves.Count)
                return null;
            return theSlaves[slaveIndex - 1];
        }

        private static bool HasNic(string nicId)
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(n => n.Id == nicId);
        }

        private static uint Key(ushort index, byte subIndex)
        {
            return ((uint)index << 8) | subIndex;
        }

        private static byte[] Copy(byte[] source, int size, int count = int.MaxValue)
        {
            byte[] copy = new byte[size];
            Array.Copy(source, copy, Math.Min(Math.Min(count, size), source.Length));
            return copy;
        }

        /// <summary>
        /// Reads the bus file once per path. Lines: "slave &lt;station address&gt; &lt;alias&gt; [init]"
        /// starts a slave (position = order in the file; init = it stays in INIT);
        /// "0xIIII:S = value" gives one of its objects (value decimal, 0x hex or a float ending in f).
        /// </summary>
        private static List<SimSlave> LoadBus()
        {
            string path = Environment.GetEnvironmentVariable("SOEMCLR_BUS_FILE");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bus.txt");
            path = Path.GetFullPath(path);
            lock (theBuses)
            {
                List<SimSlave> slaves;
                if (theBuses.TryGetValue(path, out slaves))
                    return slaves;
                slaves = new List<SimSlave>();
                foreach (string raw in File.ReadAllLines(path))
                {
                    string line = raw.Split('#')[0].Trim();
                    if (line.Length == 0)
                        continue;
                    string[] words = line.Split(new[] { ' ', '\t', '=' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words[0] == "slave")
                    {
                        slaves.Add(new SimSlave { Addr = (ushort)Number(words[1]), Alias = (ushort)Number(words[2]), Init = words.Contains("init") });
                        continue;
                    }
                    string[] obj = words[0].Split(':');
                    SimSlave slave = slaves[slaves.Count - 1];
                    slave.Factory[Key((ushort)Number(obj[0]), (byte)Number(obj[1]))] = BitConverter.GetBytes(Number(words[1]));
                }
                foreach (SimSlave slave in slaves)
                    slave.Objects = slave.Factory.ToDictionary(o => o.Key, o => (byte[])o.Value.Clone());
                theBuses[path] = slaves;
                return slaves;
            }
        }

        private static long Number(string text)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return long.Parse(text.Substring(2), NumberStyles.HexNumber);
            if (text.EndsWith("f"))
                return BitConverter.ToInt32(BitConverter.GetBytes(float.Parse(text.TrimEnd('f'), CultureInfo.InvariantCulture)), 0);
            return long.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
