/*
 * Round-trips a project through the save and load workers and checks that the slaves come back
 * with their models, parameter values and a custom parameter group. It also checks that a damaged,
 * missing or oversize project file is refused with its own message. Parameter files are exported
 * and imported too, including one built in the legacy record layout. Files go to a temporary
 * folder named per instance, which Dispose deletes; xUnit builds a new instance for each test, so
 * tests never share files. The workers run on their own thread and report through events, which
 * Run turns into a blocking call.
 */
using System;
using System.IO;
using System.Threading;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Data.Legacy;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.File.Legacy;
using IXRANEX.EservoX.Project;
using IXRANEX.Exception;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using Xunit;
using DriveInfo = IXRANEX.ProductInfo.Drive.DriveInfo;

namespace IXRANEX.Tests
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    public class FileTests : IDisposable
    {
        // The two catalogue models (001 DriveCatalogue.xml).
        private static readonly DriveInfo Gsd400 = DriveInfoService.GetDriveInfo(1, 40, 2022, 11, 8);
        /// <summary>
        /// These fields are static, so all tests share the two objects, and the load test checks
        /// that loaded drives point to these very instances.
        /// </summary>
        private static readonly DriveInfo Gsd700 = DriveInfoService.GetDriveInfo(1, 72, 2023, 6, 15);

        /// <summary>
        /// Format "N" gives the Guid as 32 hex digits without dashes, so each instance gets a fresh
        /// folder name.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ixfile" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Directory.Delete throws on a missing folder, hence the check, and passing true
            // removes the files inside as well.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        // Runs a worker on its thread the way MainForm does; returns the exception it reports, or null.
        private static VMException Run(ProjectFileWorker worker, string file, EcatNetworkProject proj)
        {
            // Both handlers are attached before Run, so a worker that ends at once is still heard.
            ManualResetEvent done = new ManualResetEvent(false);
            VMException error = null;
            worker.WorkEnd += (s, e) => done.Set();
            // A failure stores the error before releasing the wait, so the caller reads it after
            // WaitOne; a plain finish leaves it null.
            worker.HasException += (s, e) => { error = (VMException)e.ExceptionObj; done.Set(); };
            worker.Run(new ProjectFileWorkerParameter { FileFullName = file, ProjObject = proj });
            // If neither event arrives, the test fails after 20 seconds instead of hanging.
            Assert.True(done.WaitOne(20000));
            return error;
        }

        private static EcatSlaveDrive AddSlave(EcatMaster master, DriveInfo info, string name)
        {
            // Addresses follow list order, giving 4097 to the first slave and 4098 to the second,
            // because the count is read before AddSlave adds this slave.
            EcatSlaveDrive slave = new EcatSlaveDrive { Name = name, Enabled = true, SlaveAddr = (ushort)(4097 + master.GetSlaveCount()) };
            slave.GetDrive().LoadDriveInfo(info);
            slave.IsIdentified = true;
            master.AddSlave(slave);
            return slave;
        }

        [Fact]
        public void ProjectSavedAndLoadedGivesTheSameSlaves()
        {
            EcatNetworkProject proj = new EcatNetworkProject();
            EcatMaster master = proj.GetEcatNetwork().GetMaster();
            EcatSlaveDrive a = AddSlave(master, Gsd400, "axis1");
            AddSlave(master, Gsd700, "axis2");

            DriveData data = a.GetDrive().GetDriveData();
            DriveParamData gain = data.GetParam(200);
            // Set holds 777 and is marked valid, while Bak gets 555 without being marked; after
            // loading, that 555 comes back as the Now value.
            Array.Copy(BitConverter.GetBytes((ushort)777), gain.SetBuffer, 2);
            gain.SetIsValid = true;
            Array.Copy(BitConverter.GetBytes((ushort)555), gain.BakBuffer, 2);

            // Pn 1500 is a custom parameter added beside the model's own ones. S is left false,
            // which the reload checks next to the true P and T.
            UserCustomParamter custom = new UserCustomParamter { PnAddr = 1500, PnName = "hidden", UnitText = "ms", DataType = 21, ByteSize = 4, P = true, T = true };
            Array.Copy(BitConverter.GetBytes(9u), custom.MaxBuffer, 4);
            DriveParamData customValue = new DriveParamData { Pn = 1500, DataType = 21, ByteSize = 4, IsCustom = true, BakIsValid = true };
            Array.Copy(BitConverter.GetBytes(7u), customValue.BakBuffer, 4);
            // Only the first slave gets a custom group, and after loading the second is checked to
            // have none.
            data.IsSupportCustomGroup = true;
            data.UserCustomGroup = new UserCustomGroup();
            data.UserCustomGroup.Add(custom);
            data.AddParam(customValue);

            string file = Path.Combine(dir, "p.ebox");
            Assert.Null(Run(new ProjectFileSaveWorker(), file, proj));

            EcatNetworkProject back = new EcatNetworkProject();
            Assert.Null(Run(new ProjectFileLoadWorker(), file, back));
            EcatMaster m = back.GetEcatNetwork().GetMaster();
            Assert.Equal(2, m.GetSlaveCount());
            EcatSlaveDrive a2 = (EcatSlaveDrive)m.GetEcatSlaveByListIndex(0);
            EcatSlaveDrive b2 = (EcatSlaveDrive)m.GetEcatSlaveByListIndex(1);
            Assert.Equal(new[] { "axis1", "axis2" }, new[] { a2.Name, b2.Name });
            // 4098 is the address AddSlave gave the second slave.
            Assert.Equal(4098, b2.SlaveAddr);
            // Loading links each drive back to the catalogue's own DriveInfo object rather than a
            // copy.
            Assert.Same(Gsd400, a2.GetDrive().GetDriveInfo());
            Assert.Same(Gsd700, b2.GetDrive().GetDriveInfo());

            DriveData data2 = a2.GetDrive().GetDriveData();
            DriveParamData gain2 = data2.GetParam(200);
            Assert.True(gain2.SetIsValid);
            Assert.Equal(777, BitConverter.ToUInt16(gain2.SetBuffer, 0));
            // The 555 written to Bak before saving returns in NowBuffer.
            Assert.Equal(555, BitConverter.ToUInt16(gain2.NowBuffer, 0));
            Assert.False(b2.GetDrive().GetDriveData().GetParam(200).SetIsValid);

            UserCustomParamter custom2 = data2.UserCustomGroup.GetParam(1500);
            Assert.Equal(1, data2.UserCustomGroup.UserCustomParamsCount);
            Assert.Equal(new object[] { "hidden", "ms", 21u, true, false, true, 9u },
                new object[] { custom2.PnName, custom2.UnitText, custom2.DataType, custom2.P, custom2.S, custom2.T, BitConverter.ToUInt32(custom2.MaxBuffer, 0) });
            // Likewise, the 7 in the custom value's Bak returns as its Now value.
            Assert.Equal(7u, BitConverter.ToUInt32(data2.GetParam(1500).NowBuffer, 0));
            Assert.False(b2.GetDrive().GetDriveData().IsSupportCustomGroup);
        }

        [Fact]
        public void DamagedMissingAndOversizeProjectFilesAreRefused()
        {
            EcatNetworkProject proj = new EcatNetworkProject();
            AddSlave(proj.GetEcatNetwork().GetMaster(), Gsd400, "axis1");
            string file = Path.Combine(dir, "p.ebox");
            Assert.Null(Run(new ProjectFileSaveWorker(), file, proj));

            byte[] bytes = System.IO.File.ReadAllBytes(file);
            // Flips the lowest bit of the middle byte, a change the load must notice.
            bytes[bytes.Length / 2] ^= 0x01;
            System.IO.File.WriteAllBytes(file, bytes);
            EcatNetworkProject back = new EcatNetworkProject();
            // The reported exception is a different object, so the check compares VMMessage,
            // taking the expected text from a new exception of the expected type.
            Assert.Equal(new VMLoadFileCheckErrorException().VMMessage, Run(new ProjectFileLoadWorker(), file, back).VMMessage);
            // A refused file leaves the target project with no slaves.
            Assert.Equal(0, back.GetEcatNetwork().GetMaster().GetSlaveCount());

            string missing = Path.Combine(dir, "none.ebox");
            // The missing-file message is built from the path, so the same path is given to the
            // expected exception.
            Assert.Equal(new VMLoadFileLostException(missing).VMMessage, Run(new ProjectFileLoadWorker(), missing, back).VMMessage);

            // FileMode.Create empties the saved file, and SetLength then makes it one byte longer
            // than FileBuffer's Data array.
            using (FileStream fs = new FileStream(file, FileMode.Create)) fs.SetLength(new FileBuffer().Data.Length + 1);
            Assert.Equal(new VMLoadFileOversizeException(file).VMMessage, Run(new ProjectFileLoadWorker(), file, back).VMMessage);
        }

        // Fills the parameter buffer from the model's parameter list, as EcatSlaveForm does.
        private static ParamEditorDataX Parameters(DriveInfo info, int seed)
        {
            ParamEditorDataX data = new ParamEditorDataX();
            foreach (ushort pn in info.PnInfoMgr.GetPnAddressList())
            {
                uint type = info.PnInfoMgr.GetPnInfo(pn).DataType;
                // This helper's rule: a DataType below 20 gives a 2-byte parameter, and any other
                // type gives 4 bytes.
                ParamDataX p = new ParamDataX { PnAddr = pn, ByteSize = type < 20 ? 2 : 4, EnableWrite = true, NowValueIsValid = true };
                // Four bytes of seed + pn are copied whatever ByteSize is, and only the first
                // ByteSize bytes are compared later. With seed 1000 and Pn 3 the value is 1003,
                // stored as bytes EB 03 00 00 on a little-endian machine.
                Array.Copy(BitConverter.GetBytes(seed + pn), p.NowBuffer, 4);
                data.AddParam(p);
            }
            return data;
        }

        [Fact]
        public void ParameterFileExportedAndImportedGivesTheValuesForTheSameModelOnly()
        {
            string file = Path.Combine(dir, "a.ped");
            ParamEditorDataX saved = Parameters(Gsd400, 1000);
            // Saves the Now values of the seed-1000 set.
            ParamEditorFile.Save(file, Gsd400, saved);

            ParamEditorDataX loaded = Parameters(Gsd400, 0);
            // Loading into a seed-0 set of the same model must put each saved value into SetBuffer
            // and mark it valid.
            ParamEditorFile.Load(file, Gsd400, loaded);
            foreach (ushort pn in Gsd400.PnInfoMgr.GetPnAddressList())
            {
                ParamDataX p = loaded.GetParam(pn);
                Assert.True(p.SetValueIsValid);
                Assert.Equal(BitConverter.ToString(saved.GetParam(pn).NowBuffer, 0, p.ByteSize), BitConverter.ToString(p.SetBuffer, 0, p.ByteSize));
            }

            // A file saved for GSD400 is refused when loaded for GSD700.
            Assert.Throws<VMLoadParametersFileFailException>(() => ParamEditorFile.Load(file, Gsd700, Parameters(Gsd700, 0)));
        }

        [Fact]
        public void LegacyParameterFileIsRead()
        {
            ParamEditorData legacy = new ParamEditorData();
            legacy.Initialize(Gsd400.PnInfoMgr);
            // Pn 200's ParamValue is the only value the test changes; all others keep what
            // Initialize gave them.
            Array.Copy(BitConverter.GetBytes((ushort)1234), legacy.GetParamData(200).ParamValue, 2);

            // 8192 bytes is taken as room enough for this model. Each Generate or Add call writes
            // at the given offset and returns the offset just past what it wrote.
            byte[] buffer = new byte[8192];
            IndexListRecord list = new IndexListRecord();
            ParamEditorRecord record = new ParamEditorRecord();
            // The pieces follow one another in the buffer: list header, list head, a single index
            // item for a parameter-editor record, then that record's head and data.
            int idx = list.GenerateHead(buffer, 0);
            idx = list.AddRecordIndexListHead(buffer, idx, new uint[] { 1, 1 });
            idx = list.AddRecordIndexItem(buffer, idx, new uint[] { DataRecordType.ParamEditorDataRecord, 1, 0 });
            idx = record.GenerateHead(buffer, idx);
            idx = record.GenerateData(buffer, idx, legacy);
            string file = Path.Combine(dir, "old.ped");
            // The length is rounded up to a multiple of 8. An end offset of 1233 gives (1233 + 7)
            // / 8 * 8 = 1240, and 1240 stays 1240.
            ServoFileHelper.Save(file, buffer, (idx + 7) / 8 * 8);

            ParamEditorDataX data = Parameters(Gsd400, 0);
            // The same Load reads the legacy layout and puts its values into the Set buffers.
            ParamEditorFile.Load(file, Gsd400, data);
            Assert.Equal(1234, BitConverter.ToUInt16(data.GetParam(200).SetBuffer, 0));
            // The test never wrote Pn 0, so its 5 is what Initialize put into the legacy data.
            Assert.Equal(5, BitConverter.ToUInt16(data.GetParam(0).SetBuffer, 0));
        }
    }
}
