/*
 * Lists the machine's wired Ethernet adapters into a static list and serves them by position.
 * ScanNicInfo clears and rebuilds the list on each call. It keeps Ethernet-type adapters,
 * requiring a non-empty MAC address for plain Ethernet, that also have a Connection key under the
 * local machine's network adapter class in the registry. The count and getter read the last scan,
 * so ScanNicInfo must run first. Exceptions are caught, and only their message is kept.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace IXRANEX.EservoX.Data
{
    public static class NicManager
    {
        /// <summary>
        /// Written on each scan but not exposed by any member here.
        /// </summary>
        private static string theExceptionMessage = "";
        private static List<NicInfo> theNicInfoList = new List<NicInfo>();

        /// <summary>
        /// 扫描网卡信息。
        /// </summary>
        /// <returns>网卡数量。</returns>
        public static int ScanNicInfo()
        {
            theExceptionMessage = "";
            // Registry key of the network adapter class; each adapter's Id names a subkey below
            // it.
            string REG_PATH = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\";
            try
            {
                // Cleared first, so an empty scan leaves an empty list.
                theNicInfoList.Clear();
                NetworkInterface[] objCards = NetworkInterface.GetAllNetworkInterfaces();
                if (objCards == null || objCards.Length == 0)
                {
                    return theNicInfoList.Count;
                }

                NicInfo nicInfo = null;
                PhysicalAddress physicalAddr = null;

                int coutNum = objCards.Length;
                for (int i = 0; i < coutNum; i++)
                {
                    // Plain Ethernet needs a non-empty MAC text; the three FastEthernet and
                    // GigabitEthernet types pass without that check.
                    if (((objCards[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet &&
                        objCards[i].GetPhysicalAddress().ToString().Length != 0) ||
                        objCards[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetFx ||
                        objCards[i].NetworkInterfaceType == NetworkInterfaceType.FastEthernetT ||
                        objCards[i].NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet) == true)
                    {
                        string targetkey = REG_PATH + objCards[i].Id + "\\Connection";
                        // Opened read-only; a missing key gives null, and that adapter is skipped.
                        RegistryKey otherCards = Registry.LocalMachine.OpenSubKey(targetkey, false);
                        if (otherCards != null)
                        {
                            // new networkinfo
                            nicInfo = new NicInfo();

                            nicInfo.Id = objCards[i].Id;
                            nicInfo.Name = objCards[i].Name;
                            nicInfo.Description = objCards[i].Description;
                            nicInfo.SpeedBps = objCards[i].Speed;
                            physicalAddr = objCards[i].GetPhysicalAddress();
                            if (physicalAddr != null)
                            {
                                // A missing address leaves MacString as the empty default.
                                nicInfo.MacString = physicalAddr.ToString();                          
                            }

                            theNicInfoList.Add(nicInfo);
                        }
                    }
                }
                return theNicInfoList.Count;
            }
            catch (Exception e)
            {
                theExceptionMessage = e.Message;
                // Entries added before the exception stay in the list, so GetNicInfoCount can
                // report them even though this returns 0.
                return 0;
            }
        }
        /// <summary>
        /// 获取网卡数量。
        /// </summary>
        /// <returns></returns>
        public static int GetNicInfoCount()
        {
            return theNicInfoList.Count;
        }
        /// <summary>
        /// 获取网卡信息。
        /// </summary>
        /// <param name="index">索引，从0开始。</param>
        /// <returns></returns>
        public static NicInfo GetNicInfo(int index)
        {
            if (index >= 0 && index < theNicInfoList.Count)
            {
                return theNicInfoList[index];
            }
            // An out-of-range index gives null.
            return null;
        }
    }
}
