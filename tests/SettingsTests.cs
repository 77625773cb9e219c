/*
 * Checks the user settings outside the UI. AppConfigFileHelper writes an AppConfig into a folder
 * and reads it back. A file with another version or with unusable values leaves the defaults in
 * place. UiStyleManager switches the toolbar and the skin but ignores a skin name it does not
 * know, and LanguaeCategory accepts only the lowercase codes zh-cn and en-us. Each file test works
 * in its own new temp folder.
 */
using System.IO;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.User;
using IXRANEX.Language;
using Xunit;

namespace IXRANEX.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Uses a random name under the temp path, so no test sees another test's app.cfg; the
        /// folder stays on disk afterwards.
        /// </summary>
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void AppConfigIsSavedWithItsValuesAndReadBack()
        {
            string dir = NewFolder();
            AppConfig saved = new AppConfig { Language = "en-us", MainToolbarStyle = "Simple", FormSkinStyle = "SeaBlue", DefaultFilePath = dir };
            AppConfigFileHelper.Save(dir, saved);
            // The second save finds the app.cfg that the first save wrote, and the test expects an
            // app.cfg.bak beside it afterwards.
            AppConfigFileHelper.Save(dir, saved);
            Assert.True(File.Exists(Path.Combine(dir, "app.cfg.bak")));

            // A fresh AppConfig, so every value compared below must have come from the file.
            AppConfig loaded = new AppConfig();
            AppConfigFileHelper.Load(dir, loaded);
            Assert.Equal(new[] { "en-us", "Simple", "SeaBlue", dir },
                new[] { loaded.Language, loaded.MainToolbarStyle, loaded.FormSkinStyle, loaded.DefaultFilePath });
        }

        [Theory]
        [InlineData("2.0", "en-us", "Simple", "SeaBlue")]
        [InlineData("1.0", "EN-US", "simple", "Blue")]
        public void AppConfigWithAnotherVersionOrIllegalValuesKeepsTheDefaults(string version, string language, string toolbar, string skin)
        {
            string dir = NewFolder();
            // Hand-written XML holding the version and three values under test; the default path
            // is left out.
            File.WriteAllText(Path.Combine(dir, "app.cfg"), "<AppConfiguration><FileVersion>" + version + "</FileVersion>"
                + "<Language><LanguageCategory>" + language + "</LanguageCategory></Language>"
                + "<UIStyle><MainToolbarStyle>" + toolbar + "</MainToolbarStyle><FormSkinStyle>" + skin + "</FormSkinStyle></UIStyle></AppConfiguration>");
            AppConfig loaded = new AppConfig();
            AppConfigFileHelper.Load(dir, loaded);
            // Both rows must end with zh-cn, Default, Default. The first row has legal values but
            // version 2.0, so the version alone is enough to ignore the file's values.
            Assert.Equal(new[] { "zh-cn", "Default", "Default" }, new[] { loaded.Language, loaded.MainToolbarStyle, loaded.FormSkinStyle });
        }

        [Fact]
        public void StyleManagerSwitchesToolbarAndSkinAndRefusesAnUnknownSkin()
        {
            UiStyleManager manager = new UiStyleManager();
            manager.ApplyNewMainToolbarStyle(UiMainToolbarStyle.Simple);
            manager.ApplyNewFormSkinStyle(UiFormSkinStyle.PeachPink);
            // Purple is not a legal skin, so the PeachPink set just before must stay active.
            manager.ApplyNewFormSkinStyle("Purple");
            Assert.Equal(UiFormSkinStyle.PeachPink, manager.GetActiveStyle().FormSkinStyle);
            Assert.Equal(UiMainToolbarStyle.Simple, manager.GetActiveStyle().MainToolbarStyle);
            Assert.Equal(UiFormSkinStyle.Default, manager.GetStyle("Default").FormSkinStyle);
            // The checks are case-sensitive: "simple" fails although "Simple" is used above, and
            // an empty skin name fails as well.
            Assert.False(UiMainToolbarStyle.IsLegalStyle("simple") || UiFormSkinStyle.IsLegalStyle("") || UiFormSkinStyle.IsLegalStyle("Purple"));
        }

        [Fact]
        public void OnlyTheTwoLanguageCodesAreLegal()
        {
            Assert.True(LanguaeCategory.IsLegalLanguageCategory("zh-cn") && LanguaeCategory.IsLegalLanguageCategory("en-us"));
            Assert.False(LanguaeCategory.IsLegalLanguageCategory("zh-CN") || LanguaeCategory.IsLegalLanguageCategory("English"));
            Assert.Equal(new[] { "简体中文", "English" }, LanguaeCategory.GetLanguageCategoryTextItems());
        }
    }
}
