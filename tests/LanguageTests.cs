/*
 * Checks that a language manager no test has set gives an empty text, then that texts follow
 * SetLanguage between English and Chinese.
 */
using IXRANEX.Language;
using Xunit;

namespace IXRANEX.Tests
{
    public class LanguageTests
    {
        private static void TextBeforeAnyLanguage()
        {
            // Runs in the new domain, where the static manager is separate from this one; the text
            // comes back through the domain's data slot.
            System.AppDomain.CurrentDomain.SetData("text", LanguageManager.GetUIText("EcatNetwork"));
        }

        [Fact]
        public void TextsFollowTheLanguageSet()
        {
            // A new domain holds a LanguageManager that no other test has set.
            System.AppDomain domain = System.AppDomain.CreateDomain("fresh", null, System.AppDomain.CurrentDomain.SetupInformation);
            domain.DoCallBack(TextBeforeAnyLanguage);
            Assert.Equal("", domain.GetData("text"));

            LanguageManager.SetLanguage("en-us");
            Assert.Equal("EtherCAT Network", LanguageManager.GetUIText("EcatNetwork"));

            // zh-CN in capitals leaves the language at en-us, so texts stay English.
            LanguageManager.SetLanguage("zh-CN");
            Assert.Equal("en-us", LanguageManager.GetLanguage());
            Assert.Equal("Network Card ", LanguageManager.GetUIText("emf_NIC"));

            LanguageManager.SetLanguage("zh-cn");
            Assert.Equal("EtherCAT网络", LanguageManager.GetUIText("EcatNetwork"));
            // A key with no text in Chinese gives null, not the empty text seen before any
            // language was set.
            Assert.Null(LanguageManager.GetUIText("esf_Button_NowToSet"));
        }
    }
}
