/*
 * Keeps one registry of WinForms windows and per-device UI state for the EtherCAT screens. The
 * main, network-scan, master and slave forms each sit in a single field. Create methods fill that
 * field, or refill it once the form is disposed; Get methods read it back, and Close methods
 * dispose the form and null the field. The option form is stored in a string-keyed dictionary of
 * client forms. The other dictionaries are keyed by a caller-supplied name and hold page, scroll,
 * row and read-now integers, address lists, and lazily built ListBox and UITabControl controls. A
 * name's state therefore outlives any one form instance until that name's Close method, or the
 * matching CloseAll method, removes it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IXRANEX.EservoX.UI.Forms.Forms;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;

namespace IXRANEX.EservoX.UI.Forms
{
    /// <summary>
    /// Nothing here is static: every form field and dictionary belongs to the instance, so callers
    /// must share one UIManager to see the same forms and per-name values.
    /// </summary>
    public class UIManager
    {
        // 主窗体
        private MainForm theMainForm = null;
        /// <summary>
        /// Builds a new MainForm on every call and overwrites the field. A previous instance is
        /// neither returned again nor disposed here, so after two calls the first form belongs only
        /// to whoever received it.
        /// </summary>
        public MainForm CreateMainForm()
        {
            theMainForm = new MainForm();
            return theMainForm;
        }

        /// <summary>
        /// Returns the field as is: null before CreateMainForm has run, otherwise the last form
        /// created, whether or not it has since been closed.
        /// </summary>
        public MainForm GetMainForm()
        {
            if (theMainForm != null)
            {
                return theMainForm;
            }
            return null;
        }

        #region 设置窗体

        /// <summary>
        /// Key under which CreateOptionForm stores the single option form in theClientFormDict and
        /// GetOptionForm looks it up.
        /// </summary>
        const string theOptionFormName = "OptionForm";

        /// <summary>
        /// 获取设置窗体
        /// </summary>
        public OptionForm GetOptionForm()
        {
            // Unlike CreateOptionForm, this lookup does not check IsDisposed, so it can return a
            // disposed form while that form's entry is still in the dictionary.
            if (theClientFormDict.ContainsKey(theOptionFormName))
            {
                return theClientFormDict[theOptionFormName] as OptionForm;
            }
            return null;
        }

        /// <summary>
        /// 新建设置窗体
        /// </summary>
        public OptionForm CreateOptionForm()
        {
            // Only one live OptionForm is kept per key. Repeated calls hand back the cached
            // instance until it has been disposed, and then a new one is made.
            if (theClientFormDict.ContainsKey(theOptionFormName))
            {
                System.Windows.Forms.Form cachedForm = theClientFormDict[theOptionFormName];
                if (cachedForm != null && !cachedForm.IsDisposed)
                {
                    return cachedForm as OptionForm;
                }
                // A null or disposed entry must be removed first, because Dictionary.Add below
                // throws when the key is already present.
                theClientFormDict.Remove(theOptionFormName);
            }

            OptionForm newForm = new OptionForm();
            // A form with TopLevel set to false can be added to another control's Controls
            // collection and hosted inside a container instead of appearing as a separate window.
            newForm.TopLevel = false;
            // The handler attached here is empty, so closing the form leaves its dictionary entry
            // in place until a later Create replaces a disposed form or CloseAllClientForm clears it.
            newForm.FormClosed += ClientForm_FormClosed;
            theClientFormDict.Add(theOptionFormName, newForm);
            return newForm;
        }


        /// <summary>
        /// Client forms keyed by name. Entries are added only in CreateOptionForm and removed by
        /// CreateOptionForm when disposed, or by CloseAllClientForm.
        /// </summary>
        Dictionary<string, System.Windows.Forms.Form> theClientFormDict = new Dictionary<string, System.Windows.Forms.Form>();

        /// <summary>
        /// 关闭所有的二级菜单窗体
        /// </summary>
        public void CloseAllClientForm()
        {
            // Each form is closed before it is disposed, so a form that is showing raises its
            // closing events before its resources are released. The handler attached in
            // CreateOptionForm does not touch the dictionary, so the collection is not changed
            // while the loop enumerates it.
            foreach(var item in theClientFormDict.Values)
            {

                if (item != null)
                {
                    item.Close();
                    item.Dispose();
                }
            }

            // Clearing after the loop also drops null entries, so the next CreateOptionForm finds
            // no key and builds a new form.
            theClientFormDict.Clear();
        }

        #endregion

 

        private void ClientForm_FormClosed(object sender, FormClosedEventArgs e)
        {
         
        }

        #region EtherCAT网络扫描窗体

        /// <summary>
        /// Single cached network-scan form. It is null until the first CreateEcatNetworkForm and
        /// becomes null again after CloseEcatNetworkForm.
        /// </summary>
        IXRANEX.EservoX.UI.Forms.Forms.EcatNetworkForm theEcatNetworkForm = null;

        /// <summary>
        /// 新建EtherCAT网络扫描窗体
        /// </summary>
        public EcatNetworkForm CreateEcatNetworkForm()
        {
            // Reuses the cached form unless it is null or disposed. Example: Create, then the form
            // is disposed, then Create again returns a fresh EcatNetworkForm. Without the
            // IsDisposed check the caller would get back a form that throws
            // ObjectDisposedException when shown.
            if (theEcatNetworkForm == null)
            {
                theEcatNetworkForm = new EcatNetworkForm();
            }
            else 
            {
                if (theEcatNetworkForm != null && theEcatNetworkForm.IsDisposed)
                {
                    theEcatNetworkForm = new EcatNetworkForm();
                }
            }
            return theEcatNetworkForm;
        }

        /// <summary>
        /// 获取EtherCAT网络扫描窗体
        /// </summary>
        public EcatNetworkForm GetEcatNetworkForm()
        {
            // Returns the cached reference without creating one. It is null before the first
            // Create and after Close, and it may be a disposed form if the form was closed some
            // other way.
            if (theEcatNetworkForm != null)
            {
                return theEcatNetworkForm;
            }
            return null;
        }

        public void CloseEcatNetworkForm()
        {
            if (theEcatNetworkForm != null)
            {
                // Dispose after Close has no further effect if Close already disposed the form, so
                // this pair is harmless for both shown and hidden forms.
                theEcatNetworkForm.Close();
                theEcatNetworkForm.Dispose();
            }
            // The field is nulled unconditionally, so Get returns null afterwards and the next
            // Create builds a new form instead of reusing the disposed one.
            theEcatNetworkForm = null;
        }
        #endregion


        #region EtherCAT主站窗体

        /// <summary>
        /// Cached master form, kept with the same create, reuse-unless-disposed and close-then-null
        /// rules as theEcatNetworkForm.
        /// </summary>
        EcatMasterForm theEcatMasterForm = null;

        /// <summary>
        /// 新建EtherCAT主站窗体
        /// </summary>
        public EcatMasterForm CreateEcatMasterForm()
        {
            if (theEcatMasterForm == null)
            {
                theEcatMasterForm = new EcatMasterForm();
            }
            else 
            {
                // A disposed master form is replaced rather than returned, so the caller never
                // receives a form that can no longer be shown.
                if (theEcatMasterForm != null && theEcatMasterForm.IsDisposed)
                {
                    theEcatMasterForm = new EcatMasterForm();

                }
            }

            return theEcatMasterForm;
        }

        /// <summary>
        /// 获取EtherCAT主站窗体
        /// </summary>
        public EcatMasterForm GetEcatMasterForm()
        {
            if (theEcatMasterForm != null)
            {
                return theEcatMasterForm;
            }
            return null;
        }

        public void CloseEcatMasterForm()
        {
            if (theEcatMasterForm != null)
            {
                theEcatMasterForm.Close();
                theEcatMasterForm.Dispose();
            }
            // Nulling the field lets the next CreateEcatMasterForm build a fresh instance.
            theEcatMasterForm = null;
        }

        private void TheEcatMasterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
 
        }
        #endregion

        #region EtherCAT从站窗体

        // 清除全部EtherCAT设备属性
        public void CloseEcatSlaveAllSource()
        {
            // Wipes every name's entries in all seven per-name stores. Each step touches its own
            // dictionary, so their order has no effect. The ListBox and UITabControl steps also
            // dispose their controls. The cached slave form field is left alone here and is
            // released only by CloseEcatSlaveForm.
            CloseEcatSlaveAllListAddr();
            CloseEcatSlaveAllSelectedPage();
            CloseEcatSlaveAllScrollIndex();
            CloseEcatSlaveAllSelectRowIndex();
            CloseEcatSlaveAllListBox();
            CloseEcatSlaveAllTabControl();
            CloseEcatSlaveAllReadNow();
        }

        // 清除EtherCAT设备属性
        public void CloseEcatSlaveSource(string name)
        {
            // Same reset limited to one name. For scroll and row indexes it also removes the nine
            // suffixed keys built from the name, while the page, list box, tab control, address
            // and read-now entries are removed only under the exact name. A blank name makes every
            // step return without doing anything.
            CloseEcatSlaveListAddr(name);
            CloseEcatSlaveSelectedPage(name);
            CloseEcatSlaveScrollIndex(name);
            CloseEcatSlaveSelectRowIndex(name);
            CloseEcatSlaveListBox(name);
            CloseEcatSlaveTabControl(name);
            CloseEcatSlaveReadNow(name);
        }

        /// <summary>
        /// Cached slave form. The per-name dictionaries below are separate from it, so disposing or
        /// replacing this form keeps their contents.
        /// </summary>
        EcatSlaveForm theEcatSlaveForm = null;
        /// <summary>
        /// 新建EtherCAT从站窗体
        /// </summary>
        public EcatSlaveForm CreateEcatSlaveForm()
        {
            if (theEcatSlaveForm == null)
            {
                theEcatSlaveForm = new EcatSlaveForm();
            }
            else
            {
                // A disposed slave form is swapped for a new instance, while a live one is
                // returned unchanged.
                if (theEcatSlaveForm != null && theEcatSlaveForm.IsDisposed)
                {
                    theEcatSlaveForm = new EcatSlaveForm();

                }
            }

            return theEcatSlaveForm;
        }

        /// <summary>
        /// 获取EtherCAT从站窗体
        /// </summary>
        public EcatSlaveForm GetEcatSlaveForm()
        {
            if (theEcatSlaveForm != null)
            {
                return theEcatSlaveForm;
            }
            return null;
        }

        public void CloseEcatSlaveForm()
        {
            if (theEcatSlaveForm != null)
            {
                // Close, then Dispose, then null, the same order as the other cached forms, so
                // GetEcatSlaveForm returns null afterwards.
                theEcatSlaveForm.Close();
                theEcatSlaveForm.Dispose();
            }
            theEcatSlaveForm = null;
        }
        #endregion

        // 当前选择页
        Dictionary<string, int> theSelectedPageIndexDict = new Dictionary<string, int>();
        /// <summary>
        /// 清除EtherCAT从站窗体当前选择的页
        /// </summary>
        public void CloseEcatSlaveSelectedPage(string name)
        {
            // Blank or whitespace-only names are ignored here and in every other name-keyed
            // method. This also keeps null out of the dictionaries, because Dictionary throws on a
            // null key.
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theSelectedPageIndexDict.ContainsKey(name))
            {
                theSelectedPageIndexDict.Remove(name);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部当前选择的页
        /// </summary>
        public void CloseEcatSlaveAllSelectedPage()
        {
            theSelectedPageIndexDict.Clear();         
        }
     
        /// <summary>
        /// 设置EtherCAT从站窗体当前选择的页
        /// </summary>
        public void SetSelectedPage(string name, int index)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            // Overwrites an existing key or adds a new one. The page index is stored without any
            // range check.
            if(theSelectedPageIndexDict.ContainsKey(name))
            {
                theSelectedPageIndexDict[name] = index;
            }
            else 
            {
                theSelectedPageIndexDict.Add(name, index);
            }
        }
        /// <summary>
        /// 获取EtherCAT从站窗体当前选择的页
        /// </summary>
        public int GetSelectedPage(string name)
        {
            // Returns 0 both for a blank name and for a name never set, so a caller cannot tell an
            // unset page from a stored page 0.
            if (string.IsNullOrWhiteSpace(name))
            {
                return 0;
            }

            if (theSelectedPageIndexDict.ContainsKey(name))
            {
               return theSelectedPageIndexDict[name];
            }
            return 0;
        }


        // EtherCAT从站窗体当前选择的页的移动位置
        Dictionary<string, int> theScrollIndexDict = new Dictionary<string, int>();

        /// <summary>
        /// 清除EtherCAT从站窗体当前选择的页的移动位置
        /// </summary>
        public void CloseEcatSlaveScrollIndex(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theScrollIndexDict.ContainsKey(name))
            {
                theScrollIndexDict.Remove(name);
            }

            // Parameter-page keys are built by appending a fixed suffix to the name. For name "S1"
            // this method removes "S1", "S1SystemParameters" and so on through
            // "S1CustomizeParameters", ten keys in all. A key stored under any other suffix stays
            // until CloseEcatSlaveAllScrollIndex clears the whole dictionary.
            string name1 = name + "SystemParameters";
            if (theScrollIndexDict.ContainsKey(name1))
            {
                theScrollIndexDict.Remove(name1);
            }

            string name2 = name + "GainFilterParameters";
            if (theScrollIndexDict.ContainsKey(name2))
            {
                theScrollIndexDict.Remove(name2);
            }

            string name3 = name + "ControlModeParameters";
            if (theScrollIndexDict.ContainsKey(name3))
            {
                theScrollIndexDict.Remove(name3);
            }

            string name4 = name + "PortParameters";
            if (theScrollIndexDict.ContainsKey(name4))
            {
                theScrollIndexDict.Remove(name4);
            }

            string name5 = name + "PlcMotionParameters";
            if (theScrollIndexDict.ContainsKey(name5))
            {
                theScrollIndexDict.Remove(name5);
            }

            string name6 = name + "EtherCATParameters";
            if (theScrollIndexDict.ContainsKey(name6))
            {
                theScrollIndexDict.Remove(name6);
            }

            string name7 = name + "MotorParameters";
            if (theScrollIndexDict.ContainsKey(name7))
            {
                theScrollIndexDict.Remove(name7);
            }

            string name8 = name + "CustomParameters";
            if (theScrollIndexDict.ContainsKey(name8))
            {
                theScrollIndexDict.Remove(name8);
            }

            string name9 = name + "CustomizeParameters";
            if (theScrollIndexDict.ContainsKey(name9))
            {
                theScrollIndexDict.Remove(name9);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部当前选择的索引位置
        /// </summary>
        public void CloseEcatSlaveAllScrollIndex()
        {
            // Removes every key at once, plain or suffixed, for all names.
            theScrollIndexDict.Clear();
        }

        /// <summary>
        /// 设置EtherCAT从站窗体当前选择的页的移动位置
        /// </summary>
        public void SetScrollIndex(string name, int index)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            // Overwrites or adds, so callers may store a scroll position for either a plain name
            // or a suffixed parameter-page key.
            if (theScrollIndexDict.ContainsKey(name))
            {
                theScrollIndexDict[name] = index;
            }
            else
            {
                theScrollIndexDict.Add(name, index);
            }
        }

        /// <summary>
        /// 获取EtherCAT从站窗体当前选择的页的移动位置
        /// </summary>
        public int GetScrollIndex(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return 0;
            }

            // Unset positions read as 0, the same value returned for a blank name.
            if (theScrollIndexDict.ContainsKey(name))
            {
                return theScrollIndexDict[name];
            }
            return 0;
        }

        // EtherCAT从站窗体当前选择的行索引
        Dictionary<string, int> theSelectRowIndexDict = new Dictionary<string, int>();

        /// <summary>
        /// 清除EtherCAT从站窗体当前选择的行索引
        /// </summary>
        public void CloseEcatSlaveSelectRowIndex(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theSelectRowIndexDict.ContainsKey(name))
            {
                theSelectRowIndexDict.Remove(name);
            }

            // This suffix list matches the one in CloseEcatSlaveScrollIndex. A suffix added to
            // only one of the two lists would leave that page's entries in the other dictionary
            // after a per-name close.
            string name1 = name + "SystemParameters";
            if (theSelectRowIndexDict.ContainsKey(name1))
            {
                theSelectRowIndexDict.Remove(name1);
            }

            string name2 = name + "GainFilterParameters";
            if (theSelectRowIndexDict.ContainsKey(name2))
            {
                theSelectRowIndexDict.Remove(name2);
            }

            string name3 = name + "ControlModeParameters";
            if (theSelectRowIndexDict.ContainsKey(name3))
            {
                theSelectRowIndexDict.Remove(name3);
            }

            string name4 = name + "PortParameters";
            if (theSelectRowIndexDict.ContainsKey(name4))
            {
                theSelectRowIndexDict.Remove(name4);
            }

            string name5 = name + "PlcMotionParameters";
            if (theSelectRowIndexDict.ContainsKey(name5))
            {
                theSelectRowIndexDict.Remove(name5);
            }

            string name6 = name + "EtherCATParameters";
            if (theSelectRowIndexDict.ContainsKey(name6))
            {
                theSelectRowIndexDict.Remove(name6);
            }

            string name7 = name + "MotorParameters";
            if (theSelectRowIndexDict.ContainsKey(name7))
            {
                theSelectRowIndexDict.Remove(name7);
            }

            string name8 = name + "CustomParameters";
            if (theSelectRowIndexDict.ContainsKey(name8))
            {
                theSelectRowIndexDict.Remove(name8);
            }

            string name9 = name + "CustomizeParameters";
            if (theSelectRowIndexDict.ContainsKey(name9))
            {
                theSelectRowIndexDict.Remove(name9);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部当前选择的行索引
        /// </summary>
        public void CloseEcatSlaveAllSelectRowIndex()
        {
            theSelectRowIndexDict.Clear();
        }

        /// <summary>
        /// 设置EtherCAT从站窗体当前选择的行索引
        /// </summary>
        public void SetSelectRowIndex(string name, int index)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            // Overwrites or adds without validating the index, so any int, including -1, can be
            // stored.
            if (theSelectRowIndexDict.ContainsKey(name))
            {
                theSelectRowIndexDict[name] = index;
            }
            else
            {
                theSelectRowIndexDict.Add(name, index);
            }
        }

        /// <summary>
        /// 获取EtherCAT从站窗体当前选择的行索引
        /// </summary>
        public int GetSelectRowIndex(string name)
        {
            // Returns -1 rather than 0 when nothing is stored, so a caller can tell "no row
            // selected" apart from row 0. A stored -1 reads the same as an unset key.
            if (string.IsNullOrWhiteSpace(name))
            {
                return -1;
            }

            if (theSelectRowIndexDict.ContainsKey(name))
            {
                return theSelectRowIndexDict[name];
            }
            return -1;
        }

        // EtherCAT从站窗体参数tabctl
        Dictionary<string, Sunny.UI.UITabControl> theEcatSlaveTabControlDict = new Dictionary<string, Sunny.UI.UITabControl>();

        /// <summary>
        /// 清除EtherCAT从站窗体tabctl
        /// </summary>
        public void CloseEcatSlaveTabControl(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theEcatSlaveTabControlDict.ContainsKey(name))
            {
                // The control is disposed before its entry is removed, which releases its handle
                // and detaches it from any parent it was added to. Afterwards Get returns null for
                // this name and Create builds a new control.
                theEcatSlaveTabControlDict[name].Dispose();
                theEcatSlaveTabControlDict.Remove(name);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部tabctl
        /// </summary>
        public void CloseEcatSlaveAllTabControl()
        {
            // Null values are skipped when disposing but are still removed by Clear.
            foreach (Sunny.UI.UITabControl da in theEcatSlaveTabControlDict.Values)
            {
                if (da != null)
                {
                    da.Dispose();
                }
            }
            theEcatSlaveTabControlDict.Clear();
        }

        /// <summary>
        /// 获取EtherCAT从站窗体tabctl
        /// </summary>
        public Sunny.UI.UITabControl GetEcatSlaveTabControl(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            if (theEcatSlaveTabControlDict.ContainsKey(name))
            {               
                // Every lookup sets Tag to true on the cached control. Only
                // CreateEcatSlaveTabControl sets it to false, and Create's early return for an
                // existing name leaves Tag unchanged. So a Tag of false means the control was
                // built and has not yet been fetched through this method.
                theEcatSlaveTabControlDict[name].Tag = true;
                return theEcatSlaveTabControlDict[name];
            }
            return null;
        }

        /// <summary>
        /// 创建EtherCAT从站窗体tabctl
        /// </summary>
        public Sunny.UI.UITabControl CreateEcatSlaveTabControl(string name)
        {          
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            // An existing control is returned as is, without an IsDisposed check. The settings
            // below therefore apply only the first time a name is created.
            if (theEcatSlaveTabControlDict.ContainsKey(name))
            {
               return theEcatSlaveTabControlDict[name];
            }

            // 创建控件
            Sunny.UI.UITabControl ecSlaveForm_TabControl_Parameters = new Sunny.UI.UITabControl();
            // (调出控件页标志)标志不需要调出隐藏的控件
            ecSlaveForm_TabControl_Parameters.Tag = false;
            // OwnerDrawFixed together with TabSizeMode.Fixed gives every tab header the 170 by 35
            // ItemSize, whatever the length of its text.
            ecSlaveForm_TabControl_Parameters.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            ecSlaveForm_TabControl_Parameters.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            ecSlaveForm_TabControl_Parameters.HotTrack = true;
            ecSlaveForm_TabControl_Parameters.ItemSize = new System.Drawing.Size(170, 35);
            ecSlaveForm_TabControl_Parameters.Location = new System.Drawing.Point(8, 0);
            ecSlaveForm_TabControl_Parameters.MainPage = "";
            ecSlaveForm_TabControl_Parameters.MenuStyle = Sunny.UI.UIMenuStyle.Custom;
            ecSlaveForm_TabControl_Parameters.Name = "ecSlaveForm_TabControl_Parameters";
            // SelectedIndex is set to 0 before any pages exist. The saved page for a name is kept
            // separately, in theSelectedPageIndexDict, and is not applied here.
            ecSlaveForm_TabControl_Parameters.SelectedIndex = 0;
            ecSlaveForm_TabControl_Parameters.ShowToolTips = true;
            ecSlaveForm_TabControl_Parameters.Size = new System.Drawing.Size(690, 227);
            ecSlaveForm_TabControl_Parameters.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            ecSlaveForm_TabControl_Parameters.StyleCustomMode = true;
            ecSlaveForm_TabControl_Parameters.TabBackColor = System.Drawing.Color.White;
            ecSlaveForm_TabControl_Parameters.TabIndex = 6;
            ecSlaveForm_TabControl_Parameters.TabSelectedColor = System.Drawing.Color.White;
            ecSlaveForm_TabControl_Parameters.TabUnSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            ecSlaveForm_TabControl_Parameters.TabSelectedHighColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(92)))), ((int)(((byte)(164)))), ((int)(((byte)(222)))));
            ecSlaveForm_TabControl_Parameters.TabSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(164)))), ((int)(((byte)(222)))));
          
            // The control is registered before it is returned, so a later Get or Create for the
            // same name yields this same instance.
            theEcatSlaveTabControlDict.Add(name, ecSlaveForm_TabControl_Parameters);
            return ecSlaveForm_TabControl_Parameters;
        }


        // EtherCAT从站窗体数据信息ListBox
        Dictionary<string, System.Windows.Forms.ListBox> theEcatSlaveListBoxDict = new Dictionary<string, System.Windows.Forms.ListBox>();

        /// <summary>
        /// 清除EtherCAT从站窗体ListBox
        /// </summary>
        public void CloseEcatSlaveListBox(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theEcatSlaveListBoxDict.ContainsKey(name))
            {
                // Same dispose-then-remove order as the tab control: after this,
                // GetEcatSlaveListBox returns null and CreateEcatSlaveListBox builds a new list
                // box.
                theEcatSlaveListBoxDict[name].Dispose();
                theEcatSlaveListBoxDict.Remove(name);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部ListBox
        /// </summary>
        public void CloseEcatSlaveAllListBox()
        {
            foreach (System.Windows.Forms.ListBox da in theEcatSlaveListBoxDict.Values)
            {
                if (da != null)
                {
                    da.Dispose();
                }
            }
            // Clear also drops null entries, which the disposal loop skips.
            theEcatSlaveListBoxDict.Clear();
        }

        /// <summary>
        /// 获取EtherCAT从站窗体ListBox
        /// </summary>
        public System.Windows.Forms.ListBox GetEcatSlaveListBox(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            if (theEcatSlaveListBoxDict.ContainsKey(name))
            {
                // Unlike the tab-control getter, this lookup changes nothing on the control it
                // returns.
                return theEcatSlaveListBoxDict[name];
            }
            return null;
        }

        /// <summary>
        /// 创建EtherCAT从站窗体ListBox
        /// </summary>
        public System.Windows.Forms.ListBox CreateEcatSlaveListBox(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            if (theEcatSlaveListBoxDict.ContainsKey(name))
            {
                // An existing list box is returned without re-applying the settings below or
                // checking whether it was disposed.
                return theEcatSlaveListBoxDict[name];
            }

            ListBox ecSlaveForm_ListBox_DataInfo = new ListBox();
            ecSlaveForm_ListBox_DataInfo.BackColor = System.Drawing.Color.FromArgb(230, 231, 232);
            ecSlaveForm_ListBox_DataInfo.BorderStyle = BorderStyle.None;
            // With OwnerDrawFixed the ListBox paints no item text itself. Items appear only if a
            // DrawItem handler draws them, each in a 19-pixel row set by ItemHeight.
            ecSlaveForm_ListBox_DataInfo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            ecSlaveForm_ListBox_DataInfo.Font = new System.Drawing.Font("微软雅黑", 10F);
            ecSlaveForm_ListBox_DataInfo.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            ecSlaveForm_ListBox_DataInfo.FormattingEnabled = true;
            // With IntegralHeight off, the 113-pixel height stays exact instead of being rounded
            // to whole 19-pixel rows. 113 / 19 is about 5.9, so part of a sixth row shows.
            ecSlaveForm_ListBox_DataInfo.IntegralHeight = false;
            ecSlaveForm_ListBox_DataInfo.ItemHeight = 19;
            ecSlaveForm_ListBox_DataInfo.Location = new System.Drawing.Point(0, 0);
            ecSlaveForm_ListBox_DataInfo.Name = "ecSlaveForm_ListBox_DataInfo";
            // MultiExtended allows range and multi-item selection with Shift and Ctrl, so callers
            // reading the selection must handle more than one index.
            ecSlaveForm_ListBox_DataInfo.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            ecSlaveForm_ListBox_DataInfo.Size = new System.Drawing.Size(800, 113);
            ecSlaveForm_ListBox_DataInfo.TabIndex = 142;
            ecSlaveForm_ListBox_DataInfo.TabStop = false;
            theEcatSlaveListBoxDict.Add(name, ecSlaveForm_ListBox_DataInfo);
            return ecSlaveForm_ListBox_DataInfo;
        }


        // EtherCAT从站窗体当前选择显示的的fuFFer
        Dictionary<string, List<ushort>> theEcatSlaveListAddrDict = new Dictionary<string, List<ushort>>();

        /// <summary>
        /// 清除EtherCAT从站窗体地址
        /// </summary>
        public void CloseEcatSlaveListAddr(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theEcatSlaveListAddrDict.ContainsKey(name))
            {
                // Clear empties the stored List itself before the entry is removed. Because
                // SetListAddr stores the caller's reference, any code still holding that list,
                // including a list returned by GetListAddr, sees it become empty.
                theEcatSlaveListAddrDict[name].Clear();
                theEcatSlaveListAddrDict.Remove(name);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部地址
        /// </summary>
        public void CloseEcatSlaveAllListAddr()
        {
            // Each stored list is emptied in place before the dictionary is cleared, with the same
            // effect on outside holders of those lists.
            foreach (List<ushort> da in theEcatSlaveListAddrDict.Values)
            {
                if (da != null)
                {
                    da.Clear();
                }
            }
            theEcatSlaveListAddrDict.Clear();
        }

        /// <summary>
        /// 保存EtherCAT从站窗体地址
        /// </summary>
        public void SetListAddr(string name, List<ushort> list)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theEcatSlaveListAddrDict.ContainsKey(name))
            {
                // The list reference is stored, not copied, so later changes made by the caller
                // show through GetListAddr. A null list is accepted and later reads back as null,
                // the same as an unset name.
                theEcatSlaveListAddrDict[name] = list;
            }
            else
            { 
                theEcatSlaveListAddrDict.Add(name, list);
            }
        }

        /// <summary>
        /// 获取EtherCAT从站窗体地址
        /// </summary>
        public List<ushort> GetListAddr(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            if (theEcatSlaveListAddrDict.ContainsKey(name))
            {
                // Returns the live stored list, so edits made through it change what the next
                // GetListAddr returns.
                return theEcatSlaveListAddrDict[name];
            }
            return null;
        }

        //  EtherCATip配置界面在目录点击是否立即读取过来的标识
        Dictionary<string, int> theReadNowDict = new Dictionary<string, int>();

        /// <summary>
        /// 清除EtherCAT从站窗体立即读取标识
        /// </summary>
        public void CloseEcatSlaveReadNow(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            if (theReadNowDict.ContainsKey(name))
            {
                theReadNowDict.Remove(name);
            }
        }

        /// <summary>
        /// 清除EtherCAT从站窗体全部立即读取标识
        /// </summary>
        public void CloseEcatSlaveAllReadNow()
        {
            theReadNowDict.Clear();
        }

        /// <summary>
        /// 设置EtherCAT从站窗体立即读取标识
        /// </summary>
        public void SetReadNow(string name, int read)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }
            // Overwrites or adds. The flag value is not range-checked.
            if (theReadNowDict.ContainsKey(name))
            {
                theReadNowDict[name] = read;
            }
            else
            {
                theReadNowDict.Add(name, read);
            }
        }
        /// <summary>
        /// 获取EtherCAT从站窗体立即读取标识
        /// </summary>
        public int GetReadNow(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return 0;
            }

            if (theReadNowDict.ContainsKey(name))
            {
                return theReadNowDict[name];
            }
            // Unset names return 2, unlike the 0 returned above for a blank name. Example:
            // GetReadNow("") gives 0; GetReadNow("S1") before any SetReadNow gives 2; after
            // SetReadNow("S1", 1) it gives 1; after CloseEcatSlaveReadNow("S1") it gives 2 again.
            return 2;
        }

    }
}
