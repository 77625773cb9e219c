using System;
using System.Collections.Generic;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.Data.Legacy
{
    /// <summary>
    /// The param editor data.
    /// </summary>
    public class ParamEditorData
    {
        /// <summary>
        /// Maps each parameter address to the group type that owns it, so an address lookup needs
        /// only one group search.
        /// </summary>
        private Dictionary<uint, uint> paramGroups = new Dictionary<uint, uint>();

        /// <summary>
        /// Group data keyed by group type; each type can be added only once, since Dictionary.Add
        /// throws on a duplicate key.
        /// </summary>
        private Dictionary<uint, ParamGroupData> theGroupDataItems = new Dictionary<uint, ParamGroupData>();

        #region The parameter group type define

        /// <summary>
        /// The param catalog of system params.
        /// </summary>
        public const uint SystemParams = 1;

        /// <summary>
        /// The param catalog of gain and filter params.
        /// </summary>
        public const uint GainFilterParams = 2;

        /// <summary>
        /// The param catalog of control mode params.
        /// </summary>
        public const uint ControlModeParams = 3;

        /// <summary>
        /// The param catalog of port params.
        /// </summary>
        public const uint PortParams = 4;

        /// <summary>
        /// The param catalog of plc params.
        /// </summary>
        public const uint PlcParams = 5;

        /// <summary>
        /// The param catalog of EtherCAT params.
        /// </summary>
        public const uint EcatParams = 6;

        /// <summary>
        /// The param catalog of robot params.
        /// </summary>
        public const uint RobotParams = 7;

        #endregion

        /// <summary>
        /// Gets the count of the param groups.
        /// </summary>
        public uint GroupCount
        {
            get { return (uint)this.theGroupDataItems.Count; }
        }

        /// <summary>
        /// Gets the count of all params in all param groups.
        /// </summary>
        /// <returns>The count.</returns>
        public uint GetParamCount()
        {
            // Unsigned sum; no overflow check, so totals past uint.MaxValue would wrap.
            uint count = 0;
            foreach (KeyValuePair<uint, ParamGroupData> item in this.theGroupDataItems)
            {
                count += item.Value.ParamCount;
            }

            return count;
        }

        /// <summary>
        /// Gets all groups type.
        /// </summary>
        /// <returns>The group types.</returns>
        public uint[] GetGroupsType()
        {
            // Key order follows the Dictionary, which is not guaranteed to match the catalog
            // constant order.
            uint[] array = new uint[this.theGroupDataItems.Count];
            this.theGroupDataItems.Keys.CopyTo(array, 0);
            return array;
        }

        /// <summary>
        /// Gets the param group data of a catalog.
        /// </summary>
        /// <param name="groupType">The type of the group.</param>
        /// <returns>The ParamGroupData.</returns>
        public ParamGroupData GetParamGroupData(uint groupType)
        {
            if (!this.theGroupDataItems.ContainsKey(groupType))
            {
                return null;
            }

            return this.theGroupDataItems[groupType];
        }

        /// <summary>
        /// Gets the param data of a param by address.
        /// </summary>
        /// <param name="address">The address of the param.</param>
        /// <returns>The param data.</returns>
        public ParamData GetParamData(uint address)
        {
            // Unknown addresses give null rather than throwing; callers must check.
            if (this.paramGroups.ContainsKey(address) == false)
            {
                return null;
            }

            // paramGroups gets an entry only when its group is added to theGroupDataItems, so this
            // indexer finds the group.
            return this.theGroupDataItems[this.paramGroups[address]].GetParamData(address);
        }

        /// <summary>
        /// Clears the setting value and its valid flag of the param.
        /// </summary>
        /// <param name="address">The address of the param.</param>
        public void ClearParamSettingValue(uint address)
        {
            ParamData param = this.GetParamData(address);
            if (param != null)
            {
                // Zeroes the whole buffer, not just Length bytes, so stale bytes from a longer
                // earlier value cannot remain.
                Array.Clear(param.SettingValue, 0, param.SettingValue.Length);
                param.SettingValueValid = 0;
            }
        }

        /// <summary>
        /// Initialize the param data using the PN indo manager.
        /// </summary>
        /// <param name="pnInfoMgr">The PN infomation manager.</param>
        public void Initialize(PnInfoManager pnInfoMgr)
        {
            // Initialize may run only once: a second call throws because group types and addresses
            // are already added.
            ushort[] addrList = pnInfoMgr.GetPnAddressList(10);
            this.InitializeParamGroupData(SystemParams, pnInfoMgr, addrList, 0, 199);

            addrList = pnInfoMgr.GetPnAddressList(20);
            this.InitializeParamGroupData(GainFilterParams, pnInfoMgr, addrList, 200, 399);

            addrList = pnInfoMgr.GetPnAddressList(30);
            this.InitializeParamGroupData(ControlModeParams, pnInfoMgr, addrList, 400, 599);

            addrList = pnInfoMgr.GetPnAddressList(40);
            this.InitializeParamGroupData(PortParams, pnInfoMgr, addrList, 600, 799);

            addrList = pnInfoMgr.GetPnAddressList(50);
            this.InitializeParamGroupData(PlcParams, pnInfoMgr, addrList, 800, 899);

            // Reuses the list from category 50; only addresses 900 to 999 in that list become
            // EtherCAT params.
            this.InitializeParamGroupData(EcatParams, pnInfoMgr, addrList, 900, 999);

            addrList = pnInfoMgr.GetPnAddressList(70);
            // Addresses 1000 to 1099 belong to no group, so they are never loaded.
            this.InitializeParamGroupData(RobotParams, pnInfoMgr, addrList, 1100, 1199);
        }

        /// <summary>
        /// Builds one group from the addresses within minPnAddr..maxPnAddr, inclusive at both ends;
        /// others are skipped.
        /// </summary>
        private void InitializeParamGroupData(uint groupType, PnInfoManager pnInfoMgr, ushort[] groupAddrList, ushort minPnAddr, ushort maxPnAddr)
        {
            ParamGroupData group = new ParamGroupData(groupType);
            this.theGroupDataItems.Add(groupType, group);

            ParamData param = null;
            PnInfo pnInfo = null;
            foreach (ushort pnAddr in groupAddrList)
            {
                // Range filter keeps each address in exactly one group, since paramGroups.Add
                // throws on a repeated address.
                if (pnAddr < minPnAddr || pnAddr > maxPnAddr)
                {
                    continue;
                }

                pnInfo = pnInfoMgr.GetPnInfo(pnAddr);

                // Addresses with no PN info are skipped and stay unknown to GetParamData.
                if (pnInfo == null)
                {
                    continue;
                }

                this.paramGroups.Add(pnAddr, groupType);
                param = new ParamData();
                param.Address = pnInfo.Address;
                // A disabled PN is still loaded, only marked with Valid = 0.
                param.Valid = pnInfo.Enable ? (uint)1 : 0;
                // An unknown data type gives length 0, so no default bytes are copied and
                // ParamValue stays zero.
                param.Length = ParamValueLength(pnInfo.DataType);
                param.ParamValueValid = 1;
                // Copies only Length bytes; DefaultValue and ParamValue must hold at least that
                // many, or Array.Copy throws.
                Array.Copy(pnInfo.DefaultValue, 0, param.ParamValue, 0, param.Length);
                param.SettingValueValid = 0;
                Array.Clear(param.SettingValue, 0, param.SettingValue.Length);
                group.AddParamDataItem(param);
            }
        }

        /// <summary>
        /// Maps a data type code to its value size in bytes: codes 10 and 11 give 2, codes 20, 21
        /// and 30 give 4, and any other code gives 0.
        /// </summary>
        private uint ParamValueLength(uint dataType)
        {
            uint paramLen = 0;
            switch (dataType)
            {
                case 10:
                case 11:
                    paramLen = 2;
                    break;
                case 20:
                case 21:
                case 30:
                    paramLen = 4;
                    break;
                default:
                    break;
            }

            return paramLen;
        }
    }
}
