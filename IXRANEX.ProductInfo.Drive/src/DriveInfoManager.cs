/*
 * The constructor reads the embedded XML catalogue and Load fills four collections, which are only
 * read afterwards. Load builds a single ParameterEditorConfig from Groups/Group and shares it
 * among all drives. For each Series it records the name in order, its text and an ID list, and for
 * each Drive it builds a DriveInfo with Pn entries parsed by LoadPnInfo, keyed by GetDriveID.
 * ValueBuffer turns Default, Min and Max text into 4-byte buffers according to the data type. Any
 * malformed number or unknown type throws out of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using IXRANEX.ProductInfo.Drive.Feature;

namespace IXRANEX.ProductInfo.Drive
{
    /// <summary>
    /// 驱动器产品目录：各系列的驱动器型号及其参数定义，从本程序集内嵌的DriveCatalogue.xml加载。
    /// 型号以内部ID（DriveInfo.GetDriveID）区分。
    /// </summary>
    public class DriveInfoManager
    {
        /// <summary>
        /// GetManifestResourceStream returns null when no embedded resource has exactly this name,
        /// so a mismatch makes the constructor fail at doc.Load.
        /// </summary>
        private const string CatalogueResourceName = "IXRANEX.ProductInfo.Drive.DriveCatalogue.xml";

        /// <summary>
        /// Keeps the series names in catalogue order, which the dictionaries do not guarantee.
        /// </summary>
        private List<string> theSeriesItems = new List<string>();
        private Dictionary<string, string> theSeriesTextDict = new Dictionary<string, string>();
        private Dictionary<string, List<uint>> theSeriesIdDict = new Dictionary<string, List<uint>>();
        private Dictionary<uint, DriveInfo> theDriveInfoDict = new Dictionary<uint, DriveInfo>();

        public DriveInfoManager()
        {
            XmlDocument doc = new XmlDocument();
            using (Stream stream = typeof(DriveInfoManager).Assembly.GetManifestResourceStream(CatalogueResourceName))
            {
                doc.Load(stream);
            }
            Load(doc.DocumentElement);
        }

        /// <summary>
        /// 获取驱动器系列名，按目录顺序。
        /// </summary>
        public string[] GetDriveSeriesItems()
        {
            return theSeriesItems.ToArray();
        }
        /// <summary>
        /// 获取系列显示文本，未知系列为空串。
        /// </summary>
        public string GetDriveSeriesText(string seriesName)
        {
            string text;
            return theSeriesTextDict.TryGetValue(seriesName, out text) ? text : "";
        }
        /// <summary>
        /// 获取系列中各型号的内部ID，未知系列为空数组。
        /// </summary>
        public uint[] GetDriveSeriesInternalIDs(string seriesName)
        {
            List<uint> ids;
            // Returns a copy, and for an unknown series the empty array makes a caller's foreach
            // loop do nothing.
            return theSeriesIdDict.TryGetValue(seriesName, out ids) ? ids.ToArray() : new uint[0];
        }
        /// <summary>
        /// 按内部ID获取驱动器信息，没有时为null。
        /// </summary>
        public DriveInfo GetDriveInfo(uint id)
        {
            DriveInfo drvInfo;
            return theDriveInfoDict.TryGetValue(id, out drvInfo) ? drvInfo : null;
        }

        private void Load(XmlElement root)
        {
            // 参数组对目录中所有型号相同。
            ParameterEditorConfig paramEditorCfg = new ParameterEditorConfig();
            foreach (XmlElement g in root.SelectNodes("Groups/Group"))
            {
                ParameterGroup group = new ParameterGroup();
                group.Name = g.GetAttribute("Name");
                group.Text = g.GetAttribute("Text");
                // A missing attribute reads as an empty string, so ushort.Parse throws and aborts
                // the whole catalogue load, as it does for values above 65535.
                group.StartPnAddress = ushort.Parse(g.GetAttribute("Start"));
                group.MaxPnCount = ushort.Parse(g.GetAttribute("Count"));
                paramEditorCfg.AddParamGroup(group);
            }

            foreach (XmlElement s in root.SelectNodes("Series"))
            {
                string seriesName = s.GetAttribute("Name");
                List<uint> ids = new List<uint>();
                theSeriesItems.Add(seriesName);
                // Indexer assignment means a repeated series name replaces the earlier text and ID
                // list, while theSeriesItems lists the name twice. Drives from the earlier
                // occurrence stay reachable through GetDriveInfo but not through the series.
                theSeriesTextDict[seriesName] = s.GetAttribute("Text");
                theSeriesIdDict[seriesName] = ids;

                foreach (XmlElement d in s.SelectNodes("Drive"))
                {
                    DriveInfo drvInfo = new DriveInfo();
                    drvInfo.VisibleModel = d.GetAttribute("Model");
                    drvInfo.DrvSeries = seriesName;
                    drvInfo.BusType = d.GetAttribute("Bus");
                    drvInfo.D8078 = ushort.Parse(d.GetAttribute("D8078"));
                    drvInfo.Pn1327 = ushort.Parse(d.GetAttribute("Pn1327"));
                    drvInfo.Pn1330 = ushort.Parse(d.GetAttribute("Pn1330"));
                    drvInfo.Pn1333 = ushort.Parse(d.GetAttribute("Pn1333"));
                    drvInfo.Pn1334 = ushort.Parse(d.GetAttribute("Pn1334"));
                    drvInfo.Pn1335 = ushort.Parse(d.GetAttribute("Pn1335"));
                    // With no Groups/Group elements the count is 0, and the parameter editor is
                    // disabled for every drive.
                    drvInfo.DrvFeature.ParamEditorEnabled = paramEditorCfg.GetParamGroupCount() > 0;
                    // The same instance goes to every drive, so a change made through one drive is
                    // seen by all of them.
                    drvInfo.DrvFeature.ParamEditorCfg = paramEditorCfg;

                    foreach (XmlElement p in d.SelectNodes("Pn"))
                    {
                        string unit = p.GetAttribute("Unit");
                        // The second array falls back to the first unit when UnitEn is absent. An
                        // absent NameEn or NoteEn gives an empty string, because GetAttribute
                        // returns empty for missing attributes.
                        drvInfo.PnInfoMgr.AddPnInfo(LoadPnInfo(p),
                            new string[] { p.GetAttribute("Name"), unit, p.GetAttribute("Note") },
                            new string[] { p.GetAttribute("NameEn"), p.HasAttribute("UnitEn") ? p.GetAttribute("UnitEn") : unit, p.GetAttribute("NoteEn") });
                    }

                    // Dictionary.Add throws on a repeated ID, even when the two drives belong to
                    // different series, so every model needs a distinct ID.
                    uint id = drvInfo.GetDriveID();
                    theDriveInfoDict.Add(id, drvInfo);
                    ids.Add(id);
                }
            }
        }

        private static PnInfo LoadPnInfo(XmlElement p)
        {
            PnInfo pnInfo = new PnInfo();
            pnInfo.Address = ushort.Parse(p.GetAttribute("Addr"));
            pnInfo.DataType = uint.Parse(p.GetAttribute("Type"));
            pnInfo.EffectiveTime = uint.Parse(p.GetAttribute("Effect"));
            string flags = p.GetAttribute("Flags");
            // Each letter is tested on its own. For example, "SP" sets P and S and leaves T false,
            // and a missing Flags attribute gives all three false.
            pnInfo.P = flags.IndexOf('P') >= 0;
            pnInfo.S = flags.IndexOf('S') >= 0;
            pnInfo.T = flags.IndexOf('T') >= 0;
            // This must follow the DataType assignment, because ValueBuffer chooses how to parse
            // by that type.
            pnInfo.DefaultValue = ValueBuffer(p.GetAttribute("Default"), pnInfo.DataType);
            pnInfo.MinValue = ValueBuffer(p.GetAttribute("Min"), pnInfo.DataType);
            pnInfo.MaxValue = ValueBuffer(p.GetAttribute("Max"), pnInfo.DataType);
            return pnInfo;
        }

        /// <summary>
        /// 把十进制文本按数据类型转成4字节小端缓冲区。
        /// </summary>
        private static byte[] ValueBuffer(string text, uint dataType)
        {
            byte[] value;
            // Any type number without a matching case falls to default and throws, which aborts
            // the load.
            switch ((DriveDataType)dataType)
            {
                case DriveDataType.TypeInt:
                    // For example, "-1" gives bytes FF FF, which are copied to FF FF 00 00 below.
                    // The value is not sign-extended to four bytes.
                    value = BitConverter.GetBytes(short.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case DriveDataType.TypeUInt:
                    value = BitConverter.GetBytes(ushort.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case DriveDataType.TypeLongInt:
                    value = BitConverter.GetBytes(int.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case DriveDataType.TypeULongInt:
                    value = BitConverter.GetBytes(uint.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case DriveDataType.TypeFloat:
                    value = BitConverter.GetBytes(float.Parse(text, CultureInfo.InvariantCulture));
                    break;
                default:
                    throw new InvalidDataException("Unknown parameter data type " + dataType);
            }
            // Two-byte types fill only the low half, so TypeUInt "300" (0x012C) becomes 2C 01 00
            // 00. BitConverter follows machine byte order, so this layout holds on little-endian
            // machines.
            byte[] buffer = new byte[4];
            Array.Copy(value, buffer, value.Length);
            return buffer;
        }
    }
}
