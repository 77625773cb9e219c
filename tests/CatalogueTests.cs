/*
 * Checks the drive catalogue from outside. It covers looking a model up by five identity values,
 * the tree of series and their models, switching parameter texts between Chinese and English, and
 * the address span of a parameter-editor group.
 */
using System.Linq;
using IXRANEX.ProductInfo;
using IXRANEX.ProductInfo.Drive;
using Xunit;

namespace IXRANEX.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void AnIdentityTheCatalogueHoldsGivesItsModelAndAnUnknownOneNull()
        {
            DriveInfo gsd700 = DriveInfoService.GetDriveInfo(1, 72, 2023, 6, 15);
            Assert.Equal("GSD700", gsd700.VisibleModel);
            Assert.True(gsd700.Is700Series() && gsd700.IsEcatDrive() && gsd700.DrvFeature.ParamEditorEnabled);
            Assert.True(DriveInfoService.GetDriveInfo(1, 40, 2022, 11, 8).IsLowVoltageDrive());
            // Only the last value differs from the GSD700 lookup above, and the lookup gives null
            // rather than a nearby model, so it needs the exact identity.
            Assert.Null(DriveInfoService.GetDriveInfo(1, 72, 2023, 6, 16));
        }

        [Fact]
        public void TheModelTreeListsEachSeriesWithItsModels()
        {
            DriveInfoManager mgr = ProductInfoService.GetProductInfoManager().DriveInfoMgr;
            string[] models = mgr.GetDriveSeriesItems()
                .SelectMany(s => mgr.GetDriveSeriesInternalIDs(s).Select(id => s + ":" + mgr.GetDriveInfo(id).VisibleModel)).ToArray();
            // The order of this array is part of the check: series S400 comes before S700, and
            // each lists its one model.
            Assert.Equal(new[] { "S400:GSD400", "S700:GSD700" }, models);
            // A series with no models in the catalogue gives an empty list, not null.
            Assert.Empty(mgr.GetDriveSeriesInternalIDs("S100"));
        }

        [Fact]
        public void ParameterTextsFollowTheLanguage()
        {
            DriveInfo info = DriveInfoService.GetDriveInfo(1, 40, 2022, 11, 8);
            try
            {
                info.SetLanguage("en-us");
                Assert.Equal("Restore factory parameters", info.PnInfoMgr.ThePnNameInfo.Get(3));
                Assert.Equal("pulse", info.PnInfoMgr.ThePnUnitInfo.Get(440));
                // The name is matched with its case, so "EN-US" is not taken as English and the
                // texts come back in Chinese.
                info.SetLanguage("EN-US");
                Assert.Equal("恢复出厂参数", info.PnInfoMgr.ThePnNameInfo.Get(3));
                Assert.Equal("写1恢复出厂值", info.PnInfoMgr.ThePnNoteInfo.Get(3));
            }
            finally
            {
                // The language stays set on this DriveInfo, which other tests fetch the same way,
                // so it is put back even when an assertion fails.
                info.SetLanguage("zh-cn");
            }
        }

        [Fact]
        public void EachGroupOfTheEditorHoldsOnlyItsOwnAddresses()
        {
            DriveInfo info = DriveInfoService.GetDriveInfo(1, 72, 2023, 6, 15);
            var cfg = info.DrvFeature.ParamEditorCfg;
            var group = cfg.GetParamGroupByName("EtherCATParameters");
            // The group spans StartPnAddress to StartPnAddress + MaxPnCount - 1 inclusive, hence
            // the minus one. Only the addresses the model defines inside that span are returned.
            ushort[] pns = info.PnInfoMgr.GetPnAddressList(group.StartPnAddress, (ushort)(group.StartPnAddress + group.MaxPnCount - 1));
            Assert.Equal(new ushort[] { 900, 905, 910, 920 }, pns);
            // 800 lies outside the EtherCAT group's span, so it shows up in this list but not in
            // the group's.
            Assert.Equal(new ushort[] { 800, 900, 905, 910, 920 }, info.PnInfoMgr.GetPnAddressList(50));
            // Group indexes run from 0 to count - 1, so asking for the count itself gives null
            // rather than throwing.
            Assert.Null(cfg.GetParamGroupByIndex(cfg.GetParamGroupCount()));
        }
    }
}
