using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.Language;
using Xunit;

namespace IXRANEX.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TheMainWindowOpensWithTheDefaultProjectTheToolbarAndTheNetworkPage()
        {
            using (MainForm form = ProgramHarness.Start())
            {
                Assert.NotNull(ProjectManager.GetEcatNetworkProject());
                Assert.Contains(ProgramHarness.Controls(form), c => c.GetType().Name == "EcatNetworkForm" && c.Visible);
            }
        }

        [Fact]
        public void SaveAsWritesTheProjectToTheFileChosen()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ebox");
            using (MainForm form = ProgramHarness.Start())
            {
                ProgramHarness.AnswerFile(file);
                typeof(MainForm).GetMethod("SaveAsFile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, null);
                ProgramHarness.Pump(() => File.Exists(file) && ProjectManager.GetEcatNetworkProject().HasBeenSavedToFile);
            }
        }
    }
}
