/*
 * Tests the project data model in memory. It covers a slave drive loaded from a catalogue model,
 * the mapping from Pn addresses to CoE object index and subindex, the renumbering of the master's
 * slave list after edits, and the layout of a new project. The drive test takes the catalogue
 * model by its identity values, as CatalogueTests does.
 */
using System;
using System.Linq;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using Xunit;

namespace IXRANEX.Tests
{
    using EcatMaster = IXRANEX.EservoX.Data.EcatMaster;

    public class DataModelTests
    {
        [Fact]
        public void ASlaveGivenAModelGetsItsParametersWithTheirDefaults()
        {
            DriveInfo info = DriveInfoService.GetDriveInfo(1, 40, 2022, 11, 8);
            SlaveDrive drive = new EcatSlaveDrive().GetDrive();
            // Loading the model gives the drive one parameter entry per address the model lists,
            // each filled with its default, as the checks below show.
            drive.LoadDriveInfo(info);

            DriveData data = drive.GetDriveData();
            Assert.Equal(info.PnInfoMgr.GetPnAddressList().Length, data.ParamCount());
            DriveParamData gain = data.GetParam(202);
            // Parameter 202 holds a 4-byte float whose default is 31.8.
            Assert.Equal(31.8f, BitConverter.ToSingle(gain.NowBuffer, 0));
            // After loading, Now and Bak both start valid with the default, while Set stays
            // invalid until a value is written to it.
            Assert.True(gain.ByteSize == 4 && gain.NowIsValid && gain.BakIsValid && !gain.SetIsValid);
            // Byte size is taken per parameter: 410 is a 2-byte value, next to the 4-byte 202.
            Assert.Equal(2, data.GetParam(410).ByteSize);
            // Pn1330 of the identity data is 40, the second value the model was looked up with.
            Assert.Equal(40, drive.GetDriveIdData().Pn1330);
        }

        [Theory]
        [InlineData(3, 0x2000, 4)]
        [InlineData(450, 0x2002, 51)]
        [InlineData(1327, 0x2008, 28)]
        [InlineData(1700, 0, 1)]
        public void APnMapsToItsCoeObject(ushort pn, ushort index, byte subIndex)
        {
            // The last case expects index 0 with subindex 1 for Pn 1700, unlike the other three,
            // which land in the 0x2000 range.
            Assert.Equal(index, CoeObjDictManager.ObjIndex(pn));
            Assert.Equal(subIndex, CoeObjDictManager.ObjSubIndex(pn));
        }

        [Fact]
        public void TheSlaveListIsRenumberedOnAddInsertMoveAndDelete()
        {
            EcatNetwork network = new EcatNetwork();
            EcatMaster master = network.GetMaster();
            Func<string, EcatSlaveDrive> slave = name => new EcatSlaveDrive { Name = name };
            // Index and SlaveAddr are refreshed by these two network calls, so the test runs them
            // after every change to the list.
            Action renumber = () => { network.SlaveItemsIndexUpdate(); network.SlaveItemsSlaveAddrUpdate(); };
            foreach (string name in new[] { "A", "B", "C" })
            {
                master.AddSlave(slave(name));
                renumber();
            }
            master.InsertSlave(1, slave("D"));
            renumber();
            // Before this call the order is A, D, B, C; moving C up past B gives A, D, C, B.
            master.MoveUpSlave(master.GetEcatSlaveByName("C"), master.GetEcatSlaveByName("B"));
            renumber();
            // Removing list position 0 drops A, which leaves D, C, B.
            master.DeleteSlave(0);
            renumber();

            var list = Enumerable.Range(0, master.GetSlaveCount()).Select(master.GetEcatSlaveByListIndex).ToArray();
            // After renumbering, Index counts from 1 and SlaveAddr from 4097 in list order, so D,
            // C and B get 1/4097, 2/4098 and 3/4099.
            Assert.Equal(new[] { "D:1:4097", "C:2:4098", "B:3:4099" }, list.Select(s => s.Name + ":" + s.Index + ":" + s.SlaveAddr));
        }

        [Fact]
        public void ANewProjectHoldsOneNetworkWithOneMaster()
        {
            EcatNetworkProject project = ProjectManager.CreateEcatNetworkProject();
            // Creating the project also makes it the one ProjectManager hands back.
            Assert.Same(project, ProjectManager.GetEcatNetworkProject());
            Assert.Equal(1, project.GetProjectItemsCount());
            ProjectItem item = project.GetProjectItem(0);
            // The project's only item carries the network object itself, not a copy of it.
            Assert.Same(project.GetEcatNetwork(), item.DataObj);
            Assert.Equal(ProjectItemUiLoadType.MainToolbar, item.UiLoadType);
            Assert.NotNull(project.GetEcatNetwork().GetMaster());
            Assert.Equal(0, project.GetEcatNetwork().GetMaster().GetSlaveCount());
        }
    }
}
