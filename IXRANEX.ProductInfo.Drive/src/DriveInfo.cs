/*
 * Classifies a drive product from raw register values and holds its language, parameter-info and
 * feature objects. The D8078 setter is the only place that derives plcID, rounding the code down
 * to whole thousands, so D8078 must be set before any model check can match. The model checks
 * combine plcID with Pn1327, Pn1330, bus type or series. SetLanguage swaps the active text set and
 * passes the same language string on to the parameter-info manager.
 */
using System;

namespace IXRANEX.ProductInfo.Drive
{
    public class DriveInfo : ProductInfoBase
    {
        /// <summary>
        /// Any language other than the two listed, null included, falls back to the Chinese text
        /// set, but the original string is still passed to the manager unchanged.
        /// </summary>
        public void SetLanguage(string language)
        {
            switch (language)
            {
                case "zh-cn":
                    theTextInfo = theTextInfo_CN;
                    break;
                case "en-us":
                    theTextInfo = theTextInfo_EN;
                    break;
                default:
                    theTextInfo = theTextInfo_CN;
                    break;
            }
            thePnInfoMgr.SetLanguage(language);
        }

        /// <summary>
        /// The thousands part becomes plcID, and GetDriveID also uses it; the lower three digits
        /// are not read anywhere here.
        /// </summary>
        protected UInt16 d8078;
        private UInt16 pn1327;
        private UInt16 pn1330;
        private UInt16 pn1333;
        private UInt16 pn1334;
        private UInt16 pn1335;

        /// <summary>
        /// These start empty rather than null, so every series and bus check returns false until a
        /// value is assigned; comparisons are exact and case-sensitive.
        /// </summary>
        private String driveSeries = "";
        private String busType = "";
        private String firmwareVersion = "";

        /// <summary>
        /// This instance is created here and returned by PnInfoMgr, so changes made through that
        /// property stay with this drive.
        /// </summary>
        private PnInfoManager thePnInfoMgr = new PnInfoManager();

        //Language Text
        private ProductTextInfo theTextInfo;
        private ProductTextInfo theTextInfo_CN = new ProductTextInfo();
        private ProductTextInfo theTextInfo_EN = new ProductTextInfo();

        //Drive Feature
        private Feature.DriveFeature theDrvFeature = new Feature.DriveFeature();

        //////////////////////////////////////////////////////////////////////////////////////
        //构造

        public DriveInfo()
        {
            series = "DRIVE";
            theTextInfo = theTextInfo_CN;
        }

        public Boolean IsBasicDrive()
        {
            return plcID == PLCModelID.DRIVE_BASIC;
        }

        public Boolean IsSmartDrive()
        {
            return plcID == PLCModelID.DRIVE_SMART;
        }

        /// <summary>
        /// Pn1327 values 3 and 4 are in this list, so every drive that passes IsScaraDrive or
        /// IsDeltaDrive also passes this check.
        /// </summary>
        public Boolean IsEcamDrive()
        {
            return plcID == PLCModelID.DRIVE_SMART &&
                   (pn1327 == 2 || pn1327 == 3 || pn1327 == 4 || pn1327 == 5 || pn1327 == 10 || pn1327 == 11);
        }

        public Boolean IsScaraDrive()
        {
            return plcID == PLCModelID.DRIVE_SMART && pn1327 == 3 && pn1330 == 1;
        }

        public Boolean IsDeltaDrive()
        {
            return plcID == PLCModelID.DRIVE_SMART && pn1327 == 4 && pn1330 == 1;
        }

        public Boolean IsSmartDbusDrive()
        {
            // Unlike IsDbusDrive, this also requires the smart model, so a basic drive on DBUS
            // returns false here.
            return plcID == PLCModelID.DRIVE_SMART && busType == "DBUS";
        }

        public Boolean Is100Series()
        {
            return driveSeries == DriveSeries.S100;
        }

        public Boolean Is200Series()
        {
            return driveSeries == DriveSeries.S200;
        }

        public Boolean Is300Series()
        {
            return driveSeries == DriveSeries.S300;
        }

        public Boolean Is300NSeries()
        {
            return driveSeries == DriveSeries.S300N;
        }

        public Boolean Is400Series()
        {
            return driveSeries == DriveSeries.S400;
        }

        public Boolean Is500Series()
        {
            return driveSeries == DriveSeries.S500;
        }

        public Boolean Is601Series()
        {
            return driveSeries == DriveSeries.S601;
        }

        public Boolean IsLowVoltageDrive()
        {
            // Only the 400, 500 and 601 series count as low voltage.
            return driveSeries == DriveSeries.S400 || driveSeries == DriveSeries.S500 || driveSeries == DriveSeries.S601;
        }

        public Boolean Is700Series()
        {
            return driveSeries == DriveSeries.S700;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public Boolean IsGSD100()
        {
            // The GSD checks all require the basic model and Pn1327 of 1, and tell models apart
            // only by Pn1330.
            return plcID == PLCModelID.DRIVE_BASIC && pn1327 == 1 && pn1330 == 10;
        }

        public Boolean IsGSD101()
        {
            return plcID == PLCModelID.DRIVE_BASIC && pn1327 == 1 && pn1330 == 11;
        }

        public Boolean IsPlsDrive()
        {
            return busType == "PLS";
        }

        public Boolean IsDbusDrive()
        {
            return busType == "DBUS";
        }

        public Boolean IsCanDrive()
        {
            return busType == "CAN";
        }

        public Boolean IsEcatDrive()
        {
            return busType == "EtherCAT";
        }

        public Boolean IsGSD700()
        {
            return plcID == PLCModelID.DRIVE_BASIC && pn1327 == 1 && pn1330 == 70;
        }

        public Boolean IsGSD700_ECT()
        {
            return plcID == PLCModelID.DRIVE_BASIC && pn1327 == 1 && pn1330 == 72;
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public ushort GetDriveType()
        {
            //返回一个整数，驱动器类型
            //个位：意义
            //十位：类型
            return (ushort)(pn1330 * 10 + pn1327);
        }

        public uint GetDriveID()
        {
            // For example, D8078 = 5123, Pn1330 = 1 and Pn1327 = 3 give 5000 + 10 + 3 = 5013.
            // Integer division drops the lower digits before the type code is added.
            return (uint)((d8078 / 1000 * 1000) + (pn1330 * 10) + pn1327);
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public String DrvSeries
        {
            get { return driveSeries; }
            set { driveSeries = value; }
        }

        public String BusType
        {
            get { return busType; }
            set { busType = value; }
        }

        public String FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public UInt16 D8078
        {
            get { return d8078; }
            set
            {
                d8078 = value;
                // The cast succeeds even when the rounded value matches no PLCModelID member; in
                // that case none of the model checks match.
                plcID = (PLCModelID)(d8078 / 1000 * 1000);
            }
        }

        public UInt16 Pn1327
        {
            get { return pn1327; }
            set { pn1327 = value; }
        }

        public UInt16 Pn1330
        {
            get { return pn1330; }
            set { pn1330 = value; }
        }

        public UInt16 Pn1333
        {
            get { return pn1333; }
            set { pn1333 = value; }
        }

        public UInt16 Pn1334
        {
            get { return pn1334; }
            set { pn1334 = value; }
        }

        public UInt16 Pn1335
        {
            get { return pn1335; }
            set { pn1335 = value; }
        }

        public DateTime BuildDateTime
        {
            // The date is rebuilt on every read from year Pn1333, month Pn1334 and day Pn1335.
            // DateTime throws ArgumentOutOfRangeException for an invalid date, including the
            // all-zero values present before these are set.
            get { return new DateTime(pn1333, pn1334, pn1335); }
        }

        //////////////////////////////////////////////////////////////////////////////////////
        public PnInfoManager PnInfoMgr
        {
            get { return thePnInfoMgr; }
        }

        public Feature.DriveFeature DrvFeature
        {
            get { return theDrvFeature; }
        }
    }
}
