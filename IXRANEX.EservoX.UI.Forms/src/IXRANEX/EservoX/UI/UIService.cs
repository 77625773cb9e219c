/*
 * Holds one UI manager and one style manager in static fields so other code can fetch them. Each
 * getter returns null until its register method has been called, and registering again replaces
 * the earlier instance.
 */
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.EservoX.UI.Style;

namespace IXRANEX.EservoX.UI
{
    public static class UIService
    {
        private static UIManager theUiMgr;

        private static UiStyleManager theUiStyleMgr;

        public static void RegisterUiManager(UIManager uiMgr)
        {
            theUiMgr = uiMgr;
        }
        public static UIManager GetUiManager()
        {
            return theUiMgr;
        }

        public static void RegisterUiStyleManager(UiStyleManager uiStyleMgr)
        {
            theUiStyleMgr = uiStyleMgr;
        }
        public static UiStyleManager GetUiStyleManager()
        {
            return theUiStyleMgr;
        }
    }
}
