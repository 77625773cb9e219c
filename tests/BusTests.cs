/*
 * Exercises each bus worker end to end against the simulated bus: a test usually scans to fill the
 * master's slave list, then runs a worker through Run, which starts it the way the forms do and
 * collects every task it ends until WorkEnd or an exception. The constructor initializes the
 * shared comm service and attaches the first registered adapter to a fresh project's master, and
 * Dispose disconnects, clears SOEMCLR_BUS_FILE and deletes any bus file written by UseBus. Tests
 * call Disconnect before the jobs that make their own connection. The helpers Param and Now reach
 * one slave parameter and read its current value as a 32-bit integer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using IXRANEX.EcatMaster.Comm;
using IXRANEX.EservoX.Comm;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using Xunit;

namespace IXRANEX.Tests
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    /// <summary>
    /// The bus jobs as the forms start them: worker (011) -> task -> EcMasterCommServer (004) -> the simulated
    /// bus of stubs/SoemCLR (bus.txt: 0x1001 GSD400, 0x1002 GSD400, 0x1003 GSD700 alias 3). The bus keeps
    /// written values for the whole run, so each test writes values no other test reads.
    /// </summary>
    public class BusTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets a fresh project and master,
        /// while the comm server below is shared for the whole run.
        /// </summary>
        private readonly EcatMaster master;
        private readonly EcMasterCommServer server;
        /// <summary>
        /// Temp file written by UseBus, or null while the default bus is used; it is deleted when
        /// replaced and in Dispose.
        /// </summary>
        private string busFile;

        public BusTests()
        {
            // Initialize must come before GetCommServer so the server taken here is the
            // initialized one.
            EcMasterCommService.Initialize();
            server = EcMasterCommService.GetCommServer();
            master = ProjectManager.CreateEcatNetworkProject().GetEcatNetwork().GetMaster();
            // Fails with the message before NicManager.GetNicInfo(0) when no adapter is
            // registered.
            Assert.True(NicManager.ScanNicInfo() > 0, "no adapter registered for Mono (see the README's start)");
            master.AttachNic(NicManager.GetNicInfo(0));
        }

        public void Dispose()
        {
            Disconnect();
            // Cleared so the following tests do not read this test's bus file.
            Environment.SetEnvironmentVariable("SOEMCLR_BUS_FILE", null);
            if (busFile != null)
                File.Delete(busFile);
        }

        /// <summary>As WorkManager.DisConnectAllCommWorker; then waits for the scan's connection watcher to end.</summary>
        private void Disconnect()
        {
            // DisConnect is only called while connected, so calling Disconnect twice is harmless.
            if (server.IsConnectWithDrive)
                server.DisConnect();
            // SpinUntil gives up after 5 seconds without throwing, so a watcher that keeps running
            // does not fail here.
            SpinWait.SpinUntil(() => !server.CheckStatusIsRun && !server.IsRunning, 5000);
        }

        /// <summary>
        /// Starts a job as the forms do: a new worker of its type (WorkManager.CreateEcMasterCommWorker), the
        /// form's parameter, Run; the TaskEnd handler marks a shown verify step as the forms do; waits for WorkEnd.
        /// </summary>
        private static List<EcMasterCommTask> Run<T>(object dataObj, Action<EcMasterCommWorkerParameter> set = null) where T : EcMasterCommWorker, new()
        {
            // A new worker per job, as the forms create one each time.
            T worker = new T();
            List<EcMasterCommTask> ended = new List<EcMasterCommTask>();
            ManualResetEventSlim end = new ManualResetEventSlim();
            object error = null;
            // Every ended task is recorded in order, and verify or info tasks are marked ended as
            // the forms' dialogs would.
            worker.TaskEnd += (s, e) =>
            {
                ended.Add(e.ecMasterCommTask);
                if (e.ecMasterCommTask is EcMasterVerifyTask verify)
                    verify.IsEndTask = true;
                if (e.ecMasterCommTask is EcMasterReadEtherCATInfoTask info)
                    info.IsEndTask = true;
            };
            // An exception also releases the wait, so the test fails on Assert.Null(error) rather
            // than on the 60-second timeout.
            worker.HasException += (s, e) => { error = e.ExceptionObj; end.Set(); };
            worker.WorkEnd += (s, e) => end.Set();
            EcMasterCommWorkerParameter param = new EcMasterCommWorkerParameter();
            param.CommServer = EcMasterCommService.GetCommServer();
            param.DataObj = dataObj;
            set?.Invoke(param);
            worker.Run(param);
            Assert.True(end.Wait(60000), typeof(T).Name + " did not end");
            Assert.Null(error);
            return ended;
        }

        private EcMasterScanSlavesTask Scan()
        {
            // Single throws unless the scan worker ended exactly one task.
            return (EcMasterScanSlavesTask)Run<EcMasterScanWorker>(master).Single();
        }

        private void UseBus(string text)
        {
            if (busFile != null)
                File.Delete(busFile);
            busFile = Path.GetTempFileName();
            File.WriteAllText(busFile, text);
            Environment.SetEnvironmentVariable("SOEMCLR_BUS_FILE", busFile);
        }

        private EcatSlaveDrive Slave(int listIndex)
        {
            return (EcatSlaveDrive)master.GetEcatSlaveByListIndex(listIndex);
        }

        private static DriveParamData Param(EcatSlave slave, ushort pn)
        {
            return ((EcatSlaveDrive)slave).GetDrive().GetDriveData().GetParam(pn);
        }

        /// <summary>
        /// Reads the first four bytes of NowBuffer, so a zeroed 8-byte buffer gives 0.
        /// </summary>
        private static int Now(EcatSlave slave, ushort pn)
        {
            return BitConverter.ToInt32(Param(slave, pn).NowBuffer, 0);
        }

        [Fact]
        public void ScanFillsTheSlaveListWithTheModelsTheIdentitiesName()
        {
            List<string> serverEvents = new List<string>();
            // Events without a task are recorded as "work", so one scan is expected to give work,
            // task start, task end, work.
            EventHandler<EcMasterCommServerEventArgs> work = (s, e) => serverEvents.Add(e.Task == null ? "work" : e.Task.TaskType);
            server.WorkStart += work; server.TaskStart += work; server.TaskEnd += work; server.WorkStop += work;
            EcMasterScanSlavesTask scan = Scan();

            Assert.True(scan.IsFinish && scan.AllIdentified && master.IsEcMasterConnect && server.IsConnectWithDrive);
            Assert.Equal(new[] { "GSD400", "GSD400", "GSD700" }, Enumerable.Range(0, 3).Select(i => Slave(i).GetDrive().GetDriveInfo().VisibleModel));
            Assert.Equal(new ushort[] { 0x1001, 0x1002, 0x1003 }, Enumerable.Range(0, 3).Select(i => Slave(i).SlaveAddr));
            Assert.Equal(3, Slave(2).SlaveAlias);
            Assert.True(Slave(2).Enabled && Slave(2).IsIdentified);
            Assert.Equal(2023, Slave(2).GetDrive().GetDriveIdData().Pn1333);

            Disconnect();
            // WorkStop arrives only after the disconnect, so the list is awaited until it holds
            // all four entries.
            SpinWait.SpinUntil(() => serverEvents.Count == 4, 5000);
            server.WorkStart -= work; server.TaskStart -= work; server.TaskEnd -= work; server.WorkStop -= work;
            Assert.Equal(new[] { "work", EcMasterCommInsType.ScanSlave, EcMasterCommInsType.ScanSlave, "work" }, serverEvents);
        }

        [Fact]
        public void ScanAddsAnUnknownIdentityDisabledAndReportsNoSlaveAndNoAdapter()
        {
            // A one-slave bus that the scan cannot identify: the slave is added but left disabled
            // and unidentified.
            UseBus("slave 0x1001 0\n0x2008:28 = 9\n");
            EcMasterScanSlavesTask scan = Scan();
            Assert.True(scan.IsFinish && !scan.AllIdentified);
            Assert.True(master.GetSlaveCount() == 1 && !Slave(0).Enabled && !Slave(0).IsIdentified);

            Disconnect();
            // An empty bus: the scan finishes with a count of 0 and InitErrorIndex 0, and the
            // slave list keeps the earlier entry.
            UseBus("# no slave\n");
            scan = Scan();
            Assert.True(scan.IsFinish && scan.ScanSlaveCount == 0 && scan.InitErrorIndex == 0);
            Assert.Equal(1, master.GetSlaveCount());

            // A blank adapter makes the scan fail: not finished, a negative count and no
            // connection.
            master.AttachNic(new NicInfo());
            scan = Scan();
            Assert.True(!scan.IsFinish && scan.ScanSlaveCount < 0 && !master.IsEcMasterConnect);
        }

        [Fact]
        public void ReadAllVerifiesThenReadsTheMarkedSlavesAndWriteAllWritesTheMarkedOnes()
        {
            Scan();
            Disconnect();
            // Only reading is turned off for slave 1, so all three are still verified but its
            // ReadResult stays 0.
            Slave(1).EnableRead = false;
            List<EcMasterCommTask> read = Run<EcMasterReadDrvAllParametersWorker>(master);
            Assert.Equal(3, read.OfType<EcMasterVerifyTask>().Count(t => t.IsVerify));
            Assert.Equal(new[] { 1, 0, 1 }, Enumerable.Range(0, 3).Select(i => Slave(i).ReadResult));
            Assert.Equal(2500, Now(Slave(2), 920));
            Assert.True(master.IsEcMasterConnect);

            // BakBuffer holds what WriteAll sends; slave 1's 111 is not written because its
            // writing is off.
            Slave(1).EnableWrite = false;
            Param(Slave(0), 201).BakBuffer = BitConverter.GetBytes(333);
            Param(Slave(1), 201).BakBuffer = BitConverter.GetBytes(111);
            Param(Slave(2), 201).BakBuffer = BitConverter.GetBytes(444);
            Run<EcMasterWriteDrvAllParametersWorker>(master);
            Assert.Equal(new[] { 1, 0, 1 }, Enumerable.Range(0, 3).Select(i => Slave(i).WriteResult));

            Slave(1).EnableRead = true;
            // The reread shows 333 and 444 from the write, and 250, the bus's own value, for the
            // skipped slave 1.
            Run<EcMasterReadDrvAllParametersWorker>(master);
            Assert.Equal(new[] { 333, 250, 444 }, Enumerable.Range(0, 3).Select(i => Now(Slave(i), 201)));
        }

        [Fact]
        public void OneSlaveIsWrittenAndReadWhileConnected()
        {
            Scan();
            DriveParamData limit = Param(Slave(1), 421);
            // SetBuffer with SetIsValid marks a pending value; the write worker sends it and
            // clears SetIsValid.
            limit.SetBuffer = BitConverter.GetBytes(280);
            limit.SetIsValid = true;
            EcMasterCommTask write = Run<EcMasterWriteDrvParametersWorker>(Slave(1)).Single();
            Assert.True(write.IsFinish && !limit.SetIsValid);
            Assert.Equal(280, Now(Slave(1), 421));

            // NowBuffer is zeroed so that the 280 checked next must come from the bus, not from
            // the write.
            limit.NowBuffer = new byte[8];
            Run<EcMasterReadDrvParametersWorker>(Slave(1));
            Assert.Equal(280, Now(Slave(1), 421));
            // Pn440 is filled as well, so the read covers more than the parameter just written.
            Assert.Equal(-1000, Now(Slave(1), 440));
        }

        [Fact]
        public void TheSearchVariantsCheckTheIdentityThenWriteOrReadAndDisconnect()
        {
            Scan();
            Disconnect();
            DriveParamData gain = Param(Slave(2), 200);
            gain.SetBuffer = BitConverter.GetBytes(490);
            gain.SetIsValid = true;
            // Run disconnected: the search worker checks the identity, writes, and leaves the bus
            // disconnected again.
            List<EcMasterCommTask> write = Run<EcMasterSearchSlaveAndWriteParamWorker>(Slave(2));
            Assert.True(write.OfType<EcMasterDiscReadDrvIdDataTask>().Single().IsAllOk);
            Assert.True(write.OfType<EcMasterDiscWriteSlaveDataTask>().Single().IsFinish);
            Assert.False(server.IsConnectWithDrive);

            // Zeroed again so the 490 checked below is read back from the bus.
            gain.NowBuffer = new byte[8];
            List<EcMasterCommTask> read = Run<EcMasterSearchSlaveAndReadParamWorker>(Slave(2));
            Assert.True(read.OfType<EcMasterDiscReadSlaveDataTask>().Single().IsFinish);
            Assert.Equal(490, Now(Slave(2), 200));
            Assert.False(server.IsConnectWithDrive);
        }

        [Fact]
        public void ASlaveWhoseAddressOrModelDiffersIsRefused()
        {
            Scan();
            Disconnect();
            EcatSlaveDrive slave = Slave(2);
            // No slave on the bus has this address: the identity is read, but IsAddr stays false
            // and nothing is read.
            slave.SlaveAddr = 0x1009;
            EcMasterDiscReadDrvIdDataTask check = (EcMasterDiscReadDrvIdDataTask)Run<EcMasterSearchSlaveAndReadParamWorker>(slave).Single();
            Assert.True(!check.IsAllOk && check.EcIdentify && !check.IsAddr);

            // The address now exists but belongs to a GSD400 while this entry is a GSD700, so the
            // model check refuses it and reports the model found.
            slave.SlaveAddr = 0x1001;
            slave.Index = 1;
            check = (EcMasterDiscReadDrvIdDataTask)Run<EcMasterSearchSlaveAndWriteParamWorker>(slave).Single();
            Assert.True(!check.IsAllOk && check.IsAddr && !check.IsModel);
            Assert.Equal("GSD400", check.EtherCATModel);
            Assert.False(server.IsConnectWithDrive);
        }

        [Fact]
        public void AnAliasIsWrittenConnectedAndThroughTheSearch()
        {
            Scan();
            Slave(1).SlaveAlias = 0x22;
            // Written while connected; the rescan reads 0x22 back from the bus.
            Assert.True(Run<EcMasterWriteSlaveAliasWorker>(Slave(1)).Single().IsFinish);
            Scan();
            Assert.Equal(0x22, Slave(1).SlaveAlias);

            Disconnect();
            // The second alias goes through the search worker after a disconnect, and a rescan
            // again confirms it.
            Slave(1).SlaveAlias = 0x23;
            Assert.True(Run<EcMasterSearchSlaveAndWriteAliasWorker>(Slave(1)).OfType<EcMasterDiscWriteAliasTask>().Single().IsFinish);
            Scan();
            Assert.Equal(0x23, Slave(1).SlaveAlias);
        }

        [Fact]
        public void OneParameterGoesToEveryMarkedSlave()
        {
            Scan();
            Slave(1).EnableWrite = false;
            // Writes 123 into the first two bytes of Pn420 on every slave with writing on.
            List<EcMasterCommTask> tasks = Run<EcMasterOneParamToMulSlaveWorker>(master, p =>
            {
                p.PnAddr = 420;
                p.WriteValue = BitConverter.GetBytes(123);
                p.ByteSize = 2;
            });
            // The finished tasks carry SlaveIndex 1 and 3 for list entries 0 and 2; slave 1 keeps
            // the bus's 300.
            Assert.Equal(new ushort[] { 1, 3 }, tasks.Cast<EcMasterOneParamToMulSlaveTask>().Where(t => t.IsFinish).Select(t => t.SlaveIndex));
            Assert.Equal(new[] { 123, 300, 123 }, Enumerable.Range(0, 3).Select(i => Now(Slave(i), 420)));
            // Rereading slave 2 confirms the bus kept 123, not only the local buffer.
            Run<EcMasterReadDrvParametersWorker>(Slave(2));
            Assert.Equal(123, Now(Slave(2), 420));
        }

        [Fact]
        public void FactoryResetRestoresTheBusValues()
        {
            Scan();
            // Pn0 is set to 2 on all three slaves first, so the value after the reset shows
            // whether it was restored.
            Run<EcMasterOneParamToMulSlaveWorker>(master, p =>
            {
                p.PnAddr = 0;
                p.WriteValue = BitConverter.GetBytes(2);
                p.ByteSize = 2;
            });
            Disconnect();
            List<EcMasterCommTask> reset = Run<EcMasterResetAllSlaveParamWorker>(master);
            Assert.Equal(3, reset.OfType<EcMasterResetAllSlaveParamTask>().Count(t => t.IsFinish));

            Scan();
            Run<EcMasterReadDrvParametersWorker>(Slave(0));
            // After the reset and a rescan, slave 0's Pn0 reads 5 again instead of the 2 written
            // above.
            Assert.Equal(5, Now(Slave(0), 0));
        }

        [Fact]
        public void TheCompareDialogGetsEachSlavesEtherCatInformation()
        {
            Scan();
            Disconnect();
            // Run marks each info task ended; each of the three slaves should come back verified.
            List<EcMasterReadEtherCATInfoTask> info = Run<EcMasterReadEtherCATInfoWorker>(master).Cast<EcMasterReadEtherCATInfoTask>().ToList();
            Assert.Equal(3, info.Count(t => t.IsVerify));
            Assert.Equal(new[] { "GSD700", "55", "220" }, new[] { info[2].VerifyModel, info[2].VerifyCurrent, info[2].VerifyVoltage });
            // EcReadSlaveObj is the slave that was read, whose Pn920 is filled by the same job.
            Assert.Equal(2500, Now((EcatSlave)info[2].EcReadSlaveObj, 920));
            Assert.True(master.IsEcMasterConnect && server.IsConnectWithDrive);
        }

        [Fact]
        public void ADrivesIdentityIsReadConnectedAndThroughTheSearch()
        {
            Scan();
            DriveIdData id = Slave(0).GetDrive().GetDriveIdData();
            // The identity buffer is zeroed to 100 bytes so the value at offset 50 must come from
            // the read: 1020 for slave 0.
            id.Buffer = new byte[100];
            Assert.True(Run<EcMasterReadDriveIdDataWorker>(Slave(0)).Single().IsFinish);
            Assert.Equal(1020, BitConverter.ToUInt16(id.Buffer, 50));

            Disconnect();
            id = Slave(2).GetDrive().GetDriveIdData();
            id.Buffer = new byte[100];
            // The search variant checks model and voltage, fills slave 2's buffer with 2010 at
            // offset 50 and disconnects afterwards.
            EcMasterDiscReadDrvIdDataTask check = (EcMasterDiscReadDrvIdDataTask)Run<EcMasterSearchAndReadDrvIdDataWorker>(Slave(2)).Single();
            Assert.True(check.IsFinish && check.IsModel && check.IsVoltage);
            Assert.Equal(2010, BitConverter.ToUInt16(id.Buffer, 50));
            Assert.False(server.IsConnectWithDrive);
        }
    }
}
