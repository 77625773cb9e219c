/*
 * A changeable record of one interface style: a key name, display text, a main toolbar style and a
 * form skin style. The two style fields start at the Default values of UiMainToolbarStyle and
 * UiFormSkinStyle. Copy overwrites all four fields from another instance, so one object can be
 * reused while taking on another style's values.
 */
using System;

namespace IXRANEX.EservoX.UI.Style
{
    /// <summary>
    /// 融合主工具栏和功能面板的界面风格
    /// </summary>
    public class UiStyle
    {
        public String Name
        {
            set
            {
                name = value;
            }

            get
            {
                return name;
            }
        }

        public String Text
        {
            set
            {
                text = value;
            }

            get
            {
                return text;
            }
        }

        public String MainToolbarStyle
        {
            set
            {
                mainToolbarStyle = value;
            }

            get
            {
                return mainToolbarStyle;
            }
        }

        public string FormSkinStyle
        {
            get 
            { 
                return formSkinStyle; 
            }
            set 
            { 
                formSkinStyle = value; 
            }
        }
        /// <summary>
        /// Copies field by field into this instance, so later changes to other do not reach it; a
        /// null other throws.
        /// </summary>
        public void Copy(UiStyle  other)
        {
            name = other.Name;
            text = other.Text;
            mainToolbarStyle = other.MainToolbarStyle;
            formSkinStyle = other.FormSkinStyle;
        }

        private string name="";
        private string text="";
        private string mainToolbarStyle = UiMainToolbarStyle.Default;
        private string formSkinStyle = UiFormSkinStyle.Default;
    }
}
