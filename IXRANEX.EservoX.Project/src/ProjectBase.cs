/*
 * Base for projects: it holds a name, display text, file location and save/change flags as plain
 * settable fields, plus a protected list of items that subclasses fill. Callers read the list by
 * count and index. Nothing here updates the flags or file fields, so code that saves or edits a
 * project must set them itself.
 */
using global::IXRANEX.EservoX.Data;

namespace IXRANEX.EservoX.Project {
    public class ProjectBase {
        private string name = "";
        private string text = "";

        private bool hasBeenSavedToFile = false;
        private string fileFullName = "";
        private string fileName = "";
        private string filePath = "";
        private bool hasBeenChanged = false;

        /// <summary>
        /// Subclasses own its contents. It starts empty and is never null, and GetProjectItemsCount
        /// and GetProjectItem only read it.
        /// </summary>
        protected System.Collections.Generic.List<ProjectItem> theProjectItemList = new System.Collections.Generic.List<ProjectItem>();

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

        public bool HasBeenSavedToFile {
            get {
                return hasBeenSavedToFile;
            }
            set {
                hasBeenSavedToFile = value;
            }
        }

        public string FileFullName {
            get {
                return fileFullName;
            }
            set {
                fileFullName = value;
            }
        }

        public string FileName {
            get {
                return fileName;
            }
            set {
                fileName = value;
            }
        }

        public string FilePath {
            get {
                return filePath;
            }
            set {
                filePath = value;
            }
        }

        public bool HasBeenChanged {
            get {
                return hasBeenChanged;
            }
            set {
                hasBeenChanged = value;
            }
        }

        public int GetProjectItemsCount() {
            return theProjectItemList.Count;
        }
        /// <summary>
        /// An out-of-range index returns null rather than throwing; with one item, index 0 returns
        /// it while 1 or -1 return null.
        /// </summary>
        public ProjectItem GetProjectItem(int index) {
            if ((index >= 0) && (index < theProjectItemList.Count)) {
                return theProjectItemList[index];
            }
            return null;
        }
    }
}
