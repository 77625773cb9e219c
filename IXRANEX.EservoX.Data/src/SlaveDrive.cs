/*
 * Ties a drive description to the slave's identification buffer and parameter table. LoadDriveInfo
 * stores the description, then copies five identification values into fixed offsets of the
 * DriveIdData buffer. It then builds one DriveParamData per PN address from the PN manager, with
 * all three value buffers starting from the default value. Loading again adds only addresses not
 * yet present, because the table is not cleared here and DriveData ignores duplicates.
 */
using System;
using IXRANEX.ProductInfo.Drive;

namespace IXRANEX.EservoX.Data
{
    /// <summary>
    /// 从站驱动数据。
    /// </summary>
    public class SlaveDrive
    {
        /// <summary>
        /// null until LoadDriveInfo is called.
        /// </summary>
        private DriveInfo theDrvInfo;
        private DriveIdData theDrvIdData = new DriveIdData();
        private DriveData theDriveData = new DriveData();

        /// <summary>
        /// 获取驱动识别数据。
        /// </summary>
        /// <returns></returns>
        public DriveIdData GetDriveIdData()
        {
            return theDrvIdData;
        }
        /// <summary>
        /// 加载驱动信息。
        /// </summary>
        /// <param name="drvInfo"></param>
        public void LoadDriveInfo(DriveInfo drvInfo)
        {
            theDrvInfo = drvInfo;
            // drvInfo must not be null, since LoadDriveData reads its members at once.
            LoadDriveData(drvInfo);
        }
        /// <summary>
        /// 获取驱动信息。
        /// </summary>
        /// <returns></returns>
        public DriveInfo GetDriveInfo()
        {
            return theDrvInfo;
        }
        /// <summary>
        /// 获取驱动参数数据。
        /// </summary>
        /// <returns></returns>
        public DriveData GetDriveData()
        {
            return theDriveData;
        }

        private void LoadDriveData(DriveInfo drvInfo)
        {
            // Copies the first two bytes of each value's BitConverter form to the offsets
            // DriveIdData reads: 54, 60, 66, 68 and 70.
            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1327), 0, theDrvIdData.Buffer, 54, 2);
            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1330), 0, theDrvIdData.Buffer, 60, 2);
            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1333), 0, theDrvIdData.Buffer, 66, 2);
            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1334), 0, theDrvIdData.Buffer, 68, 2);
            Array.Copy(BitConverter.GetBytes(drvInfo.Pn1335), 0, theDrvIdData.Buffer, 70, 2);

            PnInfoManager pnInfoMgr = drvInfo.PnInfoMgr;
            ushort[] pnAddrList = pnInfoMgr.GetPnAddressList();
            if (pnAddrList == null)
            {
                // With no address list, the identification bytes are still written but no
                // parameters are added.
                return;
            }
            foreach (ushort pnAddr in pnAddrList)
            {
                PnInfo pnInfo = pnInfoMgr.GetPnInfo(pnAddr);
                if (pnInfo != null)
                {
                    // Addresses with no PnInfo are skipped.
                    LoadDriveParamData(pnInfo);
                }
            }
        }

        private void LoadDriveParamData(PnInfo pnInfo)
        {
            DriveParamData param = new DriveParamData();
            param.Pn = pnInfo.Address;
            param.DataType = pnInfo.DataType;
            // Type code 10 or 11 gives 2 bytes, and 20, 21 or 30 gives 4; any other code leaves
            // ByteSize at 0, so the copies below copy nothing and the buffers stay zero.
            switch (pnInfo.DataType)
            {
                case 10:
                case 11:
                    param.ByteSize = 2;
                    break;
                case 20:
                case 21:
                case 30:
                    param.ByteSize = 4;
                    break;
            }
            // DefaultValue must hold at least ByteSize bytes; current and initial start valid,
            // while the set value stays invalid until it is written elsewhere.
            param.NowIsValid = true;
            Array.Copy(pnInfo.DefaultValue, 0, param.NowBuffer, 0, param.ByteSize);
            param.SetIsValid = false;
            Array.Copy(pnInfo.DefaultValue, 0, param.SetBuffer, 0, param.ByteSize);
            param.BakIsValid = true;
            Array.Copy(pnInfo.DefaultValue, 0, param.BakBuffer, 0, param.ByteSize);
            // If the address is already present, this new object is dropped.
            theDriveData.AddParam(param);
        }
    }
}
