/*
 * Describes one project entry: an internal name, a display text, an integer telling the UI where
 * to load it, and the data object it stands for.
 */
using global::IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Project {
	public class ProjectItem {
        private string name = "";
        private string text = "";
        private int uiLoadType;
        private DataObject dataObj;

        public string Name {
			get {
				return name;
			}
			set {
				name = value;
			}
		}

        public string Text {
            get {
                return text;
            }
            set {
                text = value;
            }
        }

        public int UiLoadType {
			get {
				return uiLoadType;
			}
			set {
				uiLoadType = value;
			}
		}

		public DataObject DataObj {
			get {
				return dataObj;
			}
			set {
                dataObj = value;
			}
		}
	}

    /// <summary>
    /// Allowed values for ProjectItem.UiLoadType; the property is a plain int, so it does not
    /// enforce them.
    /// </summary>
    public static class ProjectItemUiLoadType {
        public const int Na = 0;
        public const int MainToolbar = 1;
    }
}
