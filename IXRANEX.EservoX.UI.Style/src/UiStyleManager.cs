/*
 * Keeps a table of four preset styles keyed by name, plus one active style object that callers
 * read and change. The constructor fills the table and copies the Default preset into the active
 * object. Later calls change its skin from a preset or set its toolbar style directly. The active
 * object is a single instance, so a reference from GetActiveStyle sees every later change.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRANEX.EservoX.UI.Style
{
    public class UiStyleManager
    {
        public UiStyleManager()
        {
            Initialize();
        }

        /// <summary>
        /// Changes only the toolbar part of the active style; the value is not checked.
        /// </summary>
        public void ApplyNewMainToolbarStyle(String newStyle)
        {
            if(theActiveUiStyle!=null)
            {
                this.theActiveUiStyle.MainToolbarStyle = newStyle;
            }
        }

        /// <summary>
        /// Copies the named preset over the active style but keeps the current toolbar style, which
        /// is saved first and restored after Copy. An unknown name changes nothing, and a null name
        /// throws in ContainsKey.
        /// </summary>
        public void ApplyNewFormSkinStyle(string name)
        {
            if(theUiStyleDict.ContainsKey(name))
            {
                string t= this.theActiveUiStyle.MainToolbarStyle;
                this.theActiveUiStyle.Copy(theUiStyleDict[name]);
                this.theActiveUiStyle.MainToolbarStyle = t;
            }
        }

        public UiStyle GetActiveStyle()
        {
            return theActiveUiStyle;
        }

        public string[] GetStyleNameItems()
        {
            return theUiStyleDict.Keys.ToArray();
        }

        /// <summary>
        /// Returns the stored preset itself, so changing it alters what later skin switches copy.
        /// </summary>
        public UiStyle GetStyle(String name)
        {
            if(theUiStyleDict.ContainsKey(name))
            {
                return theUiStyleDict[name];
            }

            return null;
        }

        private void Initialize()
        {
            theUiStyleDict.Clear();
            UiStyle style = new UiStyle();
            style.Name = "Default";
            style.Text = "默认";
            style.MainToolbarStyle = "Default";
            style.FormSkinStyle = UiFormSkinStyle.Default;
            theUiStyleDict.Add(style.Name, style);

            style = new UiStyle();
            style.Name = "SeaBlue";
            style.Text = "海蓝";
            style.MainToolbarStyle = "Default";
            style.FormSkinStyle = UiFormSkinStyle.SeaBlue;
            theUiStyleDict.Add(style.Name, style);

            style = new UiStyle();
            style.Name = "ForestGreen";
            style.Text = "森绿";
            style.MainToolbarStyle = "Default";
            style.FormSkinStyle = UiFormSkinStyle.ForestGreen;
            theUiStyleDict.Add(style.Name, style);

            style = new UiStyle();
            style.Name = "PeachPink";
            style.Text = "桃粉";
            style.MainToolbarStyle = "Default";
            style.FormSkinStyle = UiFormSkinStyle.PeachPink;
            theUiStyleDict.Add(style.Name, style);

            this.theActiveUiStyle.Copy(theUiStyleDict["Default"]);  
        }

        private UiStyle theActiveUiStyle = new UiStyle();//存放当前系统的样式
        private Dictionary<string, UiStyle> theUiStyleDict = new Dictionary<string, UiStyle>();
    }
}
