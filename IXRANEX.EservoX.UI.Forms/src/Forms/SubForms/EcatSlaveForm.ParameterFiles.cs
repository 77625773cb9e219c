/*
 * Moves a drive's parameter values between the slave shown by this form and parameter files on
 * disk. Import asks for a file, checks it, loads it into a fresh ParamEditorDataX buffer built
 * from this drive's data, then copies each imported set value into the drive data records and
 * refreshes the selected group. Export goes the other way: it fills a fresh buffer from the
 * drive's current values and saves it. Both paths read and update a remembered default folder in
 * the XML file app.cfg beside the executable, and both report results as timestamped lines in this
 * slave's status list box.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Data.Legacy;
using IXRANEX.EservoX.File.Legacy;
using IXRANEX.EservoX.User;

namespace IXRANEX.EservoX.UI.Forms.Forms.SubForms
{
    public partial class EcatSlaveForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Needs both drive info and drive data, otherwise it does nothing. Import only fills the
        /// set buffers and SetIsValid flags of the drive data records.
        /// </summary>
        private void ImportParameters()
        {
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = GetDriveInfo();
            if (drvInfo == null)
            {
                return;
            }

            IXRANEX.EservoX.Data.DriveData driveData = GetDriveData();
            if (driveData == null)
            {
                return;
            }

            string fileExt = ParamEditorFile.GetFileExtension();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = theEcatSlave.Text + "(" + drvInfo.VisibleModel + ") - " + GetUiText("ParamsForm_ImportParameters");
            openFileDialog.FileName = "";
            // The filter lists only files that end in the extension ParamEditorFile reports.
            openFileDialog.Filter = "Ebox " + GetUiText("ParamsForm_ParameterFile") + " ( *" + fileExt + " ) | *" + fileExt;
            openFileDialog.InitialDirectory = GetDefaultFilePath();
            openFileDialog.ValidateNames = true;
            if (openFileDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            string fileName = openFileDialog.FileName;
            // The folder is stored as the new default before the file is checked, so even a
            // rejected file's folder is remembered for the next dialog.
            string strDefaultFilePath = Path.GetDirectoryName(fileName);
            SetDefaultFilePath(strDefaultFilePath);

            if (!ImportParameters_CheckFileName(fileName))
            {
                return;
            }

            try
            {
                ParamEditorDataX prmsData = new ParamEditorDataX();
                // InitParametersDataBuffer runs before Load, so the buffer starts from this
                // drive's parameters. Any exception from either call, or from the copy step below,
                // is caught and shown as a status line.
                InitParametersDataBuffer(driveData, drvInfo, prmsData);

                ParamEditorFile.Load(fileName, drvInfo, prmsData);

                ImportParameters_ShowSetValue(driveData, drvInfo, prmsData);

                string msg = GetUiText("ParamsForm_ImportParametersOK") + ": " + fileName;
                this.Status_ShowOKMessage(msg);
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                // VMException carries its own text in VMMessage, which replaces the plain
                // Exception.Message when present.
                IXRANEX.Exception.VMException vmEx = ex as IXRANEX.Exception.VMException;
                if (vmEx != null)
                {
                    msg = vmEx.VMMessage;
                }

                string str = GetUiText("ParamsForm_ImportParametersFail") + ", " + msg;
                this.Status_ShowErrorMessage(str);
            }

            // Reached after both success and a caught failure. The project is therefore flagged as
            // changed whenever a file passed the checks, even if loading it failed.
            ProjHasBeenChanged();

            return;
        }

        /// <summary>
        /// Returns true only when the file exists, ParamEditorFile.IsLegalFile accepts it and it
        /// can be opened for reading. Each failure posts its own error line. An IOException on open
        /// is reported as the file being occupied.
        /// </summary>
        private bool ImportParameters_CheckFileName(string fileName)
        {
            if (!System.IO.File.Exists(fileName))
            {
                string msg = GetUiText("FileNotExist") + ": " + fileName;
                this.Status_ShowErrorMessage(msg);
                return false;
            }

            if (!ParamEditorFile.IsLegalFile(fileName))
            {
                string msg = GetUiText("UnsupportedFile") + ": " + fileName;
                this.Status_ShowErrorMessage(msg);
                return false;
            }

            FileInfo fileInfo = new FileInfo(fileName);
            if (fileInfo == null)
            {
                string msg = GetUiText("ReadFileInfoFail") + ": " + fileName;
                this.Status_ShowErrorMessage(msg);
                return false;
            }

            try
            {
                // The stream is opened and closed at once as a probe; nothing is read from it.
                FileStream fsStream = fileInfo.OpenRead();
                if (fsStream != null)
                {
                    fsStream.Close();
                }

                return true;
            }
            catch (IOException)
            {
                string msg = GetUiText("CanNotOpenOccupiedFile") + ": " + fileName;
                this.Status_ShowErrorMessage(msg);
                return false;
            }
        }

        /// <summary>
        /// Copies imported set values into the drive's records. An address counts as a
        /// product-defined parameter when PnInfoMgr knows it, and as a user custom parameter
        /// otherwise. A custom parameter is applied only when the drive supports custom groups, has
        /// a UserCustomGroup and that group holds the address. Addresses missing from the drive
        /// data are skipped.
        /// </summary>
        private void ImportParameters_ShowSetValue(IXRANEX.EservoX.Data.DriveData driveData, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, ParamEditorDataX data)
        {
            if (drvInfo == null || data == null || driveData == null)
            {
                return;
            }

            IXRANEX.ProductInfo.Drive.PnInfoManager pnInfoManager = drvInfo.PnInfoMgr;
            if (pnInfoManager == null)
            {
                return;
            }

            // showCustomGroup ends up true only if custom groups are supported and UserCustomGroup
            // is non-null. customGroup is dereferenced later only under this flag.
            bool showCustomGroup = true;
            IXRANEX.EservoX.Data.UserCustomGroup customGroup = null;
            if (driveData.IsSupportCustomGroup)
            {
                customGroup = driveData.UserCustomGroup;
                if (customGroup == null)
                {
                    showCustomGroup = false;
                }
            }
            else
            {
                showCustomGroup = false;
            }

            int pnCount = data.ParamCount;
            ParamDataX paramData = null;
            DriveParamData paramDriveData = null;
            IXRANEX.ProductInfo.Drive.PnInfo pnInfo = null;
            IXRANEX.EservoX.Data.UserCustomParamter customParam = null;

            ushort pnAddr = 0;
            // The loop runs up to ParamCount, so GetPnAddrItems must return at least that many
            // addresses.
            ushort[] pnAddrItems = data.GetPnAddrItems();
            for (int pnIndex = 0; pnIndex < pnCount; pnIndex++)
            {
                pnAddr = pnAddrItems[pnIndex];

                paramData = data.GetParam(pnAddr);
                if (paramData == null)
                {
                    continue;
                }

                pnInfo = pnInfoManager.GetPnInfo(pnAddr);
                if (pnInfo != null)//ProductInfo CfgPrms
                {
                    paramDriveData = driveData.GetParam(pnAddr);
                    if (paramDriveData == null)
                    {
                        continue;
                    }

                    // Parameters whose EffectiveTime is ViPlvaAfterDisable are not taken from the
                    // file. Their SetIsValid is cleared instead, so any earlier pending set value
                    // is marked invalid.
                    if (pnInfo.EffectiveTime != IXRANEX.Enums.EnumEffectiveTime.ViPlvaAfterDisable)
                    {
                        // The whole drive buffer is cleared before the file's bytes are copied,
                        // which zero-fills any tail. For example, with a drive ByteSize of 4 and a
                        // file ByteSize of 2, bytes 0-1 come from the file and bytes 2-3 become 0.
                        // A file ByteSize larger than the drive's makes Array.Copy throw, which
                        // lands in the caller's catch.
                        Array.Clear(paramDriveData.SetBuffer, 0, (int)paramDriveData.ByteSize);
                        Array.Copy(paramData.SetBuffer, 0, paramDriveData.SetBuffer, 0, paramData.ByteSize);
                        paramDriveData.SetIsValid = true;
                    }
                    else
                    {
                        paramDriveData.SetIsValid = false;
                    }
                }
                else//UserCustom Param
                {
                    if (!showCustomGroup)//now not support UserCustom Param
                    {
                        continue;
                    }

                    customParam = customGroup.GetParam(pnAddr);
                    if (customParam == null)//drive not support this UserCustom Param
                    {
                        continue;
                    }

                    paramDriveData = driveData.GetParam(pnAddr);
                    if (paramDriveData == null)
                    {
                        continue;
                    }

                    if (customParam.EffectiveTime != IXRANEX.Enums.EnumEffectiveTime.ViPlvaAfterDisable)
                    {
                        // Same clear-then-copy and same ViPlvaAfterDisable rule as for
                        // product-defined parameters.
                        Array.Clear(paramDriveData.SetBuffer, 0, (int)paramDriveData.ByteSize);
                        Array.Copy(paramData.SetBuffer, 0, paramDriveData.SetBuffer, 0, paramData.ByteSize);
                        paramDriveData.SetIsValid = true;
                    }
                    else
                    {
                        paramDriveData.SetIsValid = false;
                    }
                }
            }

            // Refreshes the display of the selected parameter group once every record has been
            // updated.
            this.ShowDriveParameters_SelectedGroup();
            return;
        }

        /// <summary>
        /// Works like import, but fills the buffer from the drive's current values before
        /// ParamEditorFile.Save writes it.
        /// </summary>
        private void ExportParameters()
        {
            IXRANEX.ProductInfo.Drive.DriveInfo drvInfo = GetDriveInfo();
            if (drvInfo == null)
            {
                return;
            }

            IXRANEX.EservoX.Data.DriveData driveData = GetDriveData();
            if (driveData == null)
            {
                return;
            }

            // Export does not start while WorkManager reports work in progress for this form;
            // import has no such check.
            if (WorkManager.IsWorking(this))
            {
                return;
            }

            string fileExt = ParamEditorFile.GetFileExtension();

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Title = theEcatSlave.Text + "(" + drvInfo.VisibleModel + ") - " + GetUiText("ParamsForm_ExportParameters");
            // The suggested name is the visible model followed by _Parameters. CheckFileExists is
            // off so that a new file name can be typed in.
            saveFileDialog.FileName = drvInfo.VisibleModel + "_Parameters";
            saveFileDialog.Filter = "Ebox " + GetUiText("ParamsForm_ParameterFile") + " ( *" + fileExt + " ) | *" + fileExt;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.CheckFileExists = false;
            saveFileDialog.InitialDirectory = GetDefaultFilePath();
            if (saveFileDialog.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            string fileName = saveFileDialog.FileName;
            string strDefaultFilePath = Path.GetDirectoryName(fileName);
            SetDefaultFilePath(strDefaultFilePath);

            // Rejection happens only for an existing file that cannot be opened.
            if (!ExportParameters_CheckFileName(fileName))
            {
                return;
            }

            try
            {
                ParamEditorDataX data = new ParamEditorDataX();
                InitParametersDataBuffer(driveData, drvInfo, data);

                ExportParameters_GetNowValue(driveData, drvInfo, data);

                ParamEditorFile.Save(fileName, drvInfo, data);

                string msg = GetUiText("ParamsForm_ExportParametersOK") + ": " + fileName;
                this.Status_ShowOKMessage(msg);
            }
            catch (System.Exception ex)
            {
                string msg = ex.Message;
                IXRANEX.Exception.VMException vmEx = ex as IXRANEX.Exception.VMException;
                if (vmEx != null)
                {
                    msg = vmEx.VMMessage;
                }

                string str = GetUiText("ParamsForm_ExportParametersFail") + ": " + msg;
                this.Status_ShowErrorMessage(str);
            }
        }

        /// <summary>
        /// A missing file is always accepted. An existing one is accepted if it can be opened for
        /// reading; an IOException there is reported as a file that exists and cannot be
        /// overwritten. Only read access is probed here, not write access.
        /// </summary>
        private bool ExportParameters_CheckFileName(string fileFullName)
        {
            if (!System.IO.File.Exists(fileFullName))
            {
                return true;
            }

            FileInfo fileInfo = new FileInfo(fileFullName);
            if (fileInfo == null)
            {
                string msg = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                this.Status_ShowErrorMessage(msg);
                return false;
            }
            else
            {
                try
                {
                    FileStream fsStream = fileInfo.OpenRead();
                    if (fsStream != null)
                    {
                        fsStream.Close();
                    }

                    return true;
                }
                catch (IOException)
                {
                    string msg = GetUiText("FileExistAndCantOverwrite") + ": " + fileFullName;
                    this.Status_ShowErrorMessage(msg);
                    return false;
                }
            }
        }

        /// <summary>
        /// For each record flagged EnableWrite, copies the drive's NowBuffer into the record's
        /// BakBuffer, SetBuffer and NowBuffer, using the drive's ByteSize as the length. Other
        /// records keep what InitParametersDataBuffer gave them. Addresses missing on either side
        /// are skipped.
        /// </summary>
        private void ExportParameters_GetNowValue(IXRANEX.EservoX.Data.DriveData driveData, IXRANEX.ProductInfo.Drive.DriveInfo drvInfo, ParamEditorDataX data)
        {
            if (drvInfo == null || data == null || driveData == null)
            {
                return;
            }

            int pnCount = data.ParamCount;
            ParamDataX paramData = null;
            DriveParamData paramDriveData = null;

            ushort pnAddr = 0;
            ushort[] pnAddrItems = data.GetPnAddrItems();
            for (int pnIndex = 0; pnIndex < pnCount; pnIndex++)
            {
                pnAddr = pnAddrItems[pnIndex];

                paramData = data.GetParam(pnAddr);
                if (paramData == null)
                {
                    continue;
                }

                paramDriveData = driveData.GetParam(pnAddr);
                if (paramDriveData == null)
                {
                    continue;
                }

                if (paramData.EnableWrite)
                {
                    //只有当参数允许写时，把驱动器值和写值拷贝过去

                    Array.Copy(paramDriveData.NowBuffer, 0, paramData.BakBuffer, 0, (int)paramDriveData.ByteSize);
                    Array.Copy(paramDriveData.NowBuffer, 0, paramData.SetBuffer, 0, (int)paramDriveData.ByteSize);
                    Array.Copy(paramDriveData.NowBuffer, 0, paramData.NowBuffer, 0, (int)paramDriveData.ByteSize);

                    //参数导出，导出NOW值即可，可避免过滤驱动器无效参数的值等情况
                }
            }
        }

        /// <summary>
        /// Reads the first DefaultFilePath element under any FilePath element of app.cfg in the
        /// startup folder, using the file's default XML namespace. Falls back to the user's
        /// Personal folder when that element is missing or empty. When app.cfg does not exist, a
        /// default AppConfig is written there first and the Personal folder is returned. The
        /// returned folder is not checked for existence.
        /// </summary>
        private string GetDefaultFilePath()
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\app.cfg") == true)
            {
                XElement xmlTree = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace space = xmlTree.GetDefaultNamespace();

                // The same query runs up to three times, and each run finds the same first
                // element.
                if (xmlTree.Descendants(space + "FilePath")
                    .Elements(space + "DefaultFilePath")
                    .FirstOrDefault() != null)
                {
                    if (xmlTree.Descendants(space + "FilePath")
                        .Elements(space + "DefaultFilePath")
                        .FirstOrDefault().Value != "")
                    {
                        string strDefaultFilePath = xmlTree.Descendants(space + "FilePath")
                            .Elements(space + "DefaultFilePath")
                            .FirstOrDefault().Value;

                        return strDefaultFilePath;
                    }
                    else
                    {
                        string strDefaultFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        return strDefaultFilePath;
                    }

                }
                else
                {
                    string strDefaultFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    return strDefaultFilePath;
                }

            }
            else
            {
                AppConfig appConfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appConfig);
                string strDefaultFilePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                return strDefaultFilePath;
            }
        }

        /// <summary>
        /// Writes filePath into the first FilePath/DefaultFilePath element and saves app.cfg. If
        /// that element is absent, the file is saved unchanged and the path is not remembered. If
        /// app.cfg is absent, a default one is written first and then updated the same way.
        /// </summary>
        private void SetDefaultFilePath(string filePath)
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\app.cfg") == true)
            {
                XElement xmlTree = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace space = xmlTree.GetDefaultNamespace();

                // Only the value of an existing element is replaced; no element is created.
                if (xmlTree.Descendants(space + "FilePath").Elements(space + "DefaultFilePath").FirstOrDefault() != null)
                {
                    xmlTree.Descendants(space + "FilePath")
                        .Elements(space + "DefaultFilePath")
                        .FirstOrDefault().Value = filePath;
                }

                xmlTree.Save(Application.StartupPath + "\\app.cfg");
            }
            else
            {
                AppConfig appConfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, appConfig);

                XElement xmlTree = XElement.Load(Application.StartupPath + "\\app.cfg");
                XNamespace space = xmlTree.GetDefaultNamespace();

                if (xmlTree.Descendants(space + "FilePath").Elements(space + "DefaultFilePath").FirstOrDefault() != null)
                {
                    xmlTree.Descendants(space + "FilePath")
                        .Elements(space + "DefaultFilePath")
                        .FirstOrDefault().Value = filePath;
                }
                xmlTree.Save(Application.StartupPath + "\\app.cfg");
            }
        }

        /// <summary>
        /// Appends a timestamped line and an empty separator line to the status list box that
        /// UIManager keeps for this slave, found by theEcatSlave.Name. The message is dropped
        /// silently if the manager, the slave or the list box is missing.
        /// </summary>
        private void Status_ShowErrorMessage(string message)
        {
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            if (this.theEcatSlave == null)
            {
                return;
            }

            ListBox listBox = uiManager.GetEcatSlaveListBox(theEcatSlave.Name);
            if (listBox == null)
            {
                return;
            }

            // DateTime.Now.ToString() follows the current culture's date and time format.
            listBox.Items.Add(DateTime.Now.ToString() + "  " + message);
            listBox.Items.Add("");

            listBox.SelectedIndex = listBox.Items.Count - 1;//移到光标，使其显示在中间的核心部分
        }

        /// <summary>
        /// Identical to Status_ShowErrorMessage; success and error lines differ only in their text.
        /// </summary>
        private void Status_ShowOKMessage(string message)
        {
            UIManager uiManager = UIService.GetUiManager();
            if (uiManager == null)
            {
                return;
            }

            if (this.theEcatSlave == null)
            {
                return;
            }

            ListBox listBox = uiManager.GetEcatSlaveListBox(theEcatSlave.Name);
            if (listBox == null)
            {
                return;
            }

            listBox.Items.Add(DateTime.Now.ToString() + "  " + message);
            listBox.Items.Add("");

            listBox.SelectedIndex = listBox.Items.Count - 1;//移到光标，使其显示在中间的核心部分
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
