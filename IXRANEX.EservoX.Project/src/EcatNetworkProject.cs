/*
 * Builds a project that owns one EcatNetwork and publishes it as the only item of the inherited
 * item list, tagged for the main toolbar.
 */
using global::IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Project {
    public class EcatNetworkProject : ProjectBase {
		private EcatNetwork theEcatNetwork;

        public EcatNetwork GetEcatNetwork() {
            return theEcatNetwork;
        }

        public EcatNetworkProject() {
            Initialize();
        }

        /// <summary>
        /// Order matters: the item list stores theEcatNetwork as DataObj, so the network must exist
        /// first or the item would hold null.
        /// </summary>
        private void Initialize() {
            LoadDataItems();
            LoadProjectItems();
        }

        private void LoadDataItems() {
            theEcatNetwork = new EcatNetwork();
        }

        private void LoadProjectItems() {
            theProjectItemList.Clear();
            ProjectItem item = new ProjectItem();
            item.Name = "EcatNetwork";
            item.Text = IXRANEX.Language.LanguageManager.GetUIText(item.Name);
            item.UiLoadType = ProjectItemUiLoadType.MainToolbar;
            item.DataObj = theEcatNetwork;
            theProjectItemList.Add(item);
        }
    }
}
