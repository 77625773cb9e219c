/*
 * Runs the borderless main window: it builds a title bar, a left toolbar picked by the active UI
 * style, and a client panel that shows one child form at a time. UICommand objects made in
 * LoadUiCommands are put into button tags, so toolbar and file-popup clicks come back here as
 * Execute handlers. Opening and saving .ebox files go through two file workers, and their events
 * reach the UI thread through BeginInvoke to update the status strip and popup tips. app.cfg
 * beside the executable remembers the last folder, hot keys serve Ctrl+O/S/A, and drag strips
 * resize the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using PopupTool;
using IXRANEX.Language;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.File;
using IXRANEX.EservoX.UI.Forms.Command;
using IXRANEX.EservoX.UI.Forms.Controls;
using IXRANEX.EservoX.UI.Forms.Forms;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.EservoX.User;

namespace IXRANEX.EservoX.UI.Forms
{
	using Exception = System.Exception;

	public partial class MainForm : Form
	{
       /// <summary>
       /// Within this class it is read only by MainForm_VisibleChanged. While it stays false, every
       /// time the form turns visible the default project is loaded again and the toolbar buttons
       /// are rebuilt. Being public, it can be set from outside this class.
       /// </summary>
       public bool isDocumentOpen=false;

        /// <summary>
        /// Both toolbar variants live for the whole life of the form, and project buttons are added
        /// to both. Switching style in the option form therefore only swaps which one sits in
        /// mf_Panel_MainToolbar, with no project reload.
        /// </summary>
        private UCMainMenuDefault theMainToolbar_Default = null;
        private UCMainMenuSimplicity theMainToolbar_Simple = null;


        /// <summary>
        /// These are null until LoadUiCommands runs. The toolbar and file-popup tags copy these
        /// references when they are built, so LoadUiCommands has to run first; a tag built earlier
        /// would hold null.
        /// </summary>
        private UICommand UiCmd_LoadFileForm; 
        private UICommand UiCmd_OpenFile;
        private UICommand UiCmd_SaveFile;
        private UICommand UiCmd_SaveFileAs; 
        private UICommand UiCmd_LoadOptionForm;
        private UICommand UiCmd_LoadEcatNetworkForm; 



        /// <summary>
        /// Both are created once in Initialize and reused for every open and save. Their IsRunning
        /// flags keep a second load or save from starting, and CloseProject polls the save worker's
        /// flag before tearing the project down.
        /// </summary>
        private ProjectFileSaveWorker theProjectFileSaveWorker;
        private ProjectFileLoadWorker theProjectFileLoadWorker;

        /// <summary>
        /// Matches the *_Update methods, so each worker event can hand its FileWorkerEventArgs to
        /// BeginInvoke as a one-element argument array.
        /// </summary>
        private delegate void AsyncMethod(FileWorkerEventArgs e);


        /// <summary>
        /// InitializeComponent builds the designer controls first, then Initialize creates the
        /// workers. The toolbar, title and commands are not built here; they wait for a call to
        /// LoadMainUiFrame.
        /// </summary>
        public MainForm()
		{
            InitializeComponent();

       
            Initialize();  
            
        }


        private void Initialize()
        {
            // A form with FormBorderStyle.None would cover the whole screen when maximized.
            // Limiting MaximizedBounds to the primary screen's working area keeps the taskbar
            // visible. The area is read once here, so later changes to the taskbar or screens are
            // not picked up.
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            this.DoubleBuffered = true;

            // Both workers must exist before any handler runs, because OpenFile, SaveFile,
            // SaveAsFile and CloseProject read their IsRunning with no null check.
            LoadProjectFileSaveWorker();
            LoadProjectFileLoadWorker();


           
            this.VisibleChanged += MainForm_VisibleChanged;
            

        }

        #region 窗体事件

        private void MainForm_Load(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// VisibleChanged also fires when the form is hidden; the Visible test keeps a hide from
        /// loading the project.
        /// </summary>
        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible && !isDocumentOpen)
            {
                LoadDefaultProject();  //软件启动后，加载默认工程
            }
        }

        /// <summary>
        /// This runs on every size or window-state change. The Refresh repaints the whole form, and
        /// IsDragShow then hides or shows the drag strips to match the new WindowState.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            this.Refresh();
            IsDragShow();
        }
        
        /// <summary>
        /// Only UserClosing is intercepted. Other close reasons, such as Windows shutting down or
        /// Application.Exit, close the form without the save prompt.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // The close is always cancelled first. When CloseProject agrees, the process ends
                // through Environment.Exit instead of the close going on. When it refuses, because
                // of Cancel or a dismissed Save As dialog, the window simply stays open.
                e.Cancel = true;

                if (CloseProject())
                {
                    this.Dispose();
                    Environment.Exit(0);
                }
            }
        }
        #endregion 

        #region UI界面装载

        /// <summary>
        /// Builds the visible frame in a fixed order: commands first, because LoadMainToolbar puts
        /// UiCmd_LoadFileForm and UiCmd_LoadOptionForm into button tags; then title, toolbar, skin
        /// colour, and last the drag-strip handlers. Calling it twice adds a second UCTitle and a
        /// second set of drag handlers.
        /// </summary>
        public void LoadMainUiFrame()
        {
            LoadUiCommands();

            LoadMainFormTitle();
            LoadMainToolbar(); // Default-主菜单
            LoadFormSkin(); 
             
            DragEventsBinds();
        }

        #region 标题栏
        private void LoadMainFormTitle()
        {

            // A new UCTitle fills the 140×50 title panel, which the designer anchors to the
            // top-right corner.
            UCTitle theTitle = new UCTitle();
            theTitle.Dock = DockStyle.Fill;

            mf_Panel_Title.Controls.Add(theTitle);
        }



        #endregion 标题栏

        #region 菜单栏
        private void LoadMainToolbar()
        {
            // Both variants are created up front even though only one is shown, because
            // LoadProject_MainToolbar_ButtonItem_EcatNetwork adds project buttons to every toolbar
            // that exists.
            if (theMainToolbar_Default == null)
            {
                theMainToolbar_Default = new UCMainMenuDefault();
                theMainToolbar_Default.Dock = DockStyle.Fill;
            } 
            if (theMainToolbar_Simple == null)
            {
                theMainToolbar_Simple = new UCMainMenuSimplicity();
                theMainToolbar_Simple.Dock = DockStyle.Fill;
            }


            UiStyleManager theStyleManager = UIService.GetUiStyleManager();
            // Without a style manager nothing is placed in the toolbar panel, and the File and
            // Option buttons never get their tags.
            if (theStyleManager == null)
                return;

            var theUiStyle = theStyleManager.GetActiveStyle();

            // Any style name other than "Simple" falls back to the default toolbar. For example,
            // an empty or misspelt MainToolbarStyle gives the 80- or 100-pixel default menu.
            switch (theUiStyle.MainToolbarStyle)
            {
                case "Default":
                    LoadMainToolbar_DefaultStyle();
                    break;
                case "Simple":
                    LoadMainToolbar_SimpleStyle();
                    break;
                default:
                    LoadMainToolbar_DefaultStyle();
                    break;
            }

        }
        private void LoadMainToolbar_DefaultStyle()
        { 

            if (theMainToolbar_Default == null)
            {
                theMainToolbar_Default = new UCMainMenuDefault();
                theMainToolbar_Default.Dock = DockStyle.Fill;
            }

            // The width depends on the UI language because the default menu shows text: "zh-cn"
            // gives 80 pixels and "en-us" gives 100. Any other language keeps whatever width the
            // panel already had, which is 50 from the designer or from an earlier simple layout.
            if (LanguageManager.GetLanguage() == "zh-cn")
            {
                mf_Panel_MainToolbar.Width = 80;
            }
            else if (LanguageManager.GetLanguage() == "en-us")
            {
                mf_Panel_MainToolbar.Width = 100;
            }
               
            mf_Panel_Main.Location = new Point(mf_Panel_MainToolbar.Width, 0);
            // Controls.Clear removes the other variant without disposing it, so that instance can
            // be put back later with its project buttons intact.
            mf_Panel_MainToolbar.Controls.Clear();
            mf_Panel_MainToolbar.Controls.Add(theMainToolbar_Default); 

            // The File button only opens the file popup through UiCmd_LoadFileForm and is marked
            // CanBeSelected = false. The Option button, which replaces the client panel content,
            // can stay selected.
            UICommandButtonTag tag = new UICommandButtonTag();
            tag.Name = "File";
            tag.Text = "文件";
            tag.NormalImage = Resource.document;
            tag.NormalForeColor = Color.FromArgb(204, 206, 214); ;
            tag.FocusImage = Resource.documented;
            tag.FocusForeColor = Color.FromArgb(241, 244, 248); ;
            tag.SlectedImage = Resource.documenteded;
            tag.CanBeSelected = false;
            tag.ClickCommand = UiCmd_LoadFileForm;
            theMainToolbar_Default.LoadButtonTag_File(tag);


            tag = new UICommandButtonTag();
            tag.Name = "Option";
            tag.Text = "设置";
            tag.NormalImage = Resource.set;
            tag.NormalForeColor = Color.FromArgb(204, 206, 214);
            tag.FocusImage = Resource.seted;
            tag.FocusForeColor = Color.FromArgb(241, 244, 248);
            tag.SlectedImage = Resource.seteded;
            tag.CanBeSelected = true;
            tag.ClickCommand = UiCmd_LoadOptionForm;
            theMainToolbar_Default.LoadButtonTag_Option(tag);


        }
        private void LoadMainToolbar_SimpleStyle()
        {
            if (theMainToolbar_Simple == null)
            {
                theMainToolbar_Simple = new UCMainMenuSimplicity();
                theMainToolbar_Simple.Dock = DockStyle.Fill;
            }

            // The simple variant uses a fixed 50-pixel width whatever the language. The tags below
            // are the same as in the default layout but are loaded into theMainToolbar_Simple.
            mf_Panel_MainToolbar.Width = 50;
            mf_Panel_Main.Location = new Point(mf_Panel_MainToolbar.Width, 0);
            mf_Panel_MainToolbar.Controls.Clear();
            mf_Panel_MainToolbar.Controls.Add(theMainToolbar_Simple);


            UICommandButtonTag tag = new UICommandButtonTag();
            tag.Name = "File";
            tag.Text = "文件";
            tag.NormalImage = Resource.document;
            tag.NormalForeColor = Color.FromArgb(204, 206, 214); ;
            tag.FocusImage = Resource.documented;
            tag.FocusForeColor = Color.FromArgb(241, 244, 248); ;
            tag.SlectedImage = Resource.documenteded;
            tag.CanBeSelected = false;
            tag.ClickCommand = UiCmd_LoadFileForm;
            theMainToolbar_Simple.LoadButtonTag_File(tag);


            tag = new UICommandButtonTag();
            tag.Name = "Option";
            tag.Text = "设置";
            tag.NormalImage = Resource.set;
            tag.NormalForeColor = Color.FromArgb(204, 206, 214);
            tag.FocusImage = Resource.seted;
            tag.FocusForeColor = Color.FromArgb(241, 244, 248);
            tag.SlectedImage = Resource.seteded;
            tag.CanBeSelected = true;
            tag.ClickCommand = UiCmd_LoadOptionForm;
            theMainToolbar_Simple.LoadButtonTag_Option(tag);
        }



        #endregion 菜单栏


        #region 背景
        /// <summary>
        /// 加载窗体背景色
        /// </summary>
        private void LoadFormSkin()
        {
            // The toolbar panel is transparent and the form has padding around its panels, so the
            // form's BackColor shows through both; this colour paints the menu strip and the
            // border. A missing style manager leaves the designer colour. Unknown names fall back
            // to Default, which is the same 47,57,71 the designer sets.
            UiStyleManager theStyleManager = UIService.GetUiStyleManager();
            if (theStyleManager == null)
                return;

            var theUiStyle = theStyleManager.GetActiveStyle();

            switch (theUiStyle.FormSkinStyle)
            {
                case "Default":
                    LoadFormSkin_DefaultStyle();
                    break;
                case "SeaBlue":
                    LoadFormSkin_SeaBlueStyle();
                    break;
                case "ForestGreen":
                    LoadFormSkin_ForestGreenStyle();
                    break;
                case "PeachPink":
                    LoadFormSkin_PeachPinkStyle();
                    break;
                default:
                    LoadFormSkin_DefaultStyle();
                    break;
            }
        }
        private void LoadFormSkin_DefaultStyle()
        {
            this.BackColor = Color.FromArgb(47, 57, 71);                
        }
        private void LoadFormSkin_SeaBlueStyle()
        {
            this.BackColor = Color.FromArgb(18, 109, 179);
        }
        private void LoadFormSkin_ForestGreenStyle()
        {
            this.BackColor = Color.FromArgb(0, 148, 79);
        }
        private void LoadFormSkin_PeachPinkStyle()
        {
            this.BackColor = Color.FromArgb(243, 183, 183);
        }

        
        private Color GetBackColor(string theFormName)
        {
            return this.BackColor;

        }
        private void SetForeColor(Control theControl, Color theForeColor)
        { 
            for (int i = 0; i < theControl.Controls.Count; i++)
            {
                if (theControl.Controls[i].HasChildren)
                {
                    SetForeColor(theControl.Controls[i], theForeColor);
                }

                Control theChildControl = theControl.Controls[i];
                if (theChildControl.GetType() == typeof(CCWin.SkinControl.SkinButton))
                {
                    theChildControl.ForeColor = theForeColor;
                }
            }
        }
		#endregion 背景 


        #endregion UI界面装载




        #region 工程设置

        /// <summary>
        /// 软件启动后，加载默认工程
        /// </summary>
        private void LoadDefaultProject()
        {
            // ProjectManager supplies the single network project; when it returns null nothing is
            // loaded and the toolbars are left unchanged.
            ProjectBase proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
                return;

            LoadProject(proj);
        }

        private void LoadProject(ProjectBase proj)
        {
            if (proj == null)
                return;
             
            LoadProject_MainToolbar(proj);
        }

        private void LoadProject_MainToolbar(ProjectBase proj)
        {
            // Project buttons are cleared from both toolbars before rebuilding, so reloading after
            // a file open does not duplicate them.
            if (theMainToolbar_Default != null)
                theMainToolbar_Default.Clear();

            if (theMainToolbar_Simple != null)
                theMainToolbar_Simple.Clear();

            ProjectItem projItem = null;
            int count = proj.GetProjectItemsCount();
            // Items are visited by index, and a null item is skipped without stopping the loop.
            for (int i = 0; i < count; i++)
            {
                projItem = proj.GetProjectItem(i);
                if (projItem == null)
                    continue;

                LoadProject_MainToolbar_ButtonItem(projItem);
            }


            // Once the buttons exist, the first item (index 0) is clicked by name so its form
            // fills the client panel. If GetProjectItem(0) gives null, nothing is selected.
            projItem = proj.GetProjectItem(0);
            if (projItem != null)
            {
                MainToolbar_ButtonClick(projItem.Name);
            }

        }
        private void LoadProject_MainToolbar_ButtonItem(ProjectItem projItem)
        {
            // Only items with UiLoadType 1 whose DataObj is a Data.EcatNetwork get a button; every
            // other item is skipped without notice.
            if (projItem.UiLoadType == 1 && projItem.DataObj is Data.EcatNetwork)
            {
                LoadProject_MainToolbar_ButtonItem_EcatNetwork(projItem);
            }
           
        }
        private void LoadProject_MainToolbar_ButtonItem_EcatNetwork(ProjectItem projItem)
        {
            UICommandButtonTag tag = new UICommandButtonTag();
            tag.Name = projItem.Name;
            tag.Text = projItem.Text;
            tag.NormalImage = Resource.internet;
            tag.NormalForeColor = Color.FromArgb(204, 206, 214); ;
            tag.FocusImage = Resource.interneted;
            tag.FocusForeColor = Color.FromArgb(241, 244, 248); ;
            tag.SlectedImage = Resource.interneteded;
            tag.CanBeSelected = true;
            // DataObj ties the button to its project item. This one tag object is shared by both
            // toolbars, so both buttons carry the same text, images and command.
            tag.DataObj = projItem;
            tag.ClickCommand = UiCmd_LoadEcatNetworkForm;

            if (theMainToolbar_Default!=null)
                theMainToolbar_Default.AddButtonItem(tag);

            if (theMainToolbar_Simple != null)
                theMainToolbar_Simple.AddButtonItem(tag);
        }
        private void MainToolbar_ButtonClick(string name)
        {
            UiStyleManager theStyleManager = UIService.GetUiStyleManager();
            if (theStyleManager != null)
            {
                UiStyle theActiveStyle = theStyleManager.GetActiveStyle();

                // The click goes to the toolbar that matches the active style. It uses the same
                // fallback to Default as LoadMainToolbar, so it reaches the variant actually in
                // the panel. With no style manager, no button is clicked.
                if (theActiveStyle.MainToolbarStyle == "Default")
                {
                    theMainToolbar_Default.ClickButtonItem(name);
                }
                else if (theActiveStyle.MainToolbarStyle == "Simple")
                {
                    theMainToolbar_Simple.ClickButtonItem(name);
                }
                else
                {
                    theMainToolbar_Default.ClickButtonItem(name);
                } 
            }
        }

        private void CloseProject_CloseAllClientForm()
        {
           
            UIManager theUiManager = UIService.GetUiManager();
            if (theUiManager != null)
            {   
                // Child forms are closed in a set order (slave, master, network, then every other
                // client form) before the client panel is emptied.
                theUiManager.CloseEcatSlaveForm();
                theUiManager.CloseEcatMasterForm(); 
                theUiManager.CloseEcatNetworkForm();
                theUiManager.CloseAllClientForm();
            }

   
            // Layout is suspended while the hosted form is removed. ResumeLayout(false) then skips
            // an immediate layout pass.
            this.SuspendLayout();
            mf_Panel_Client.Controls.Clear();
            this.ResumeLayout(false);  

        }
        private void CloseProject_ClearMainToolbar()
        {

            if (theMainToolbar_Default != null)
                theMainToolbar_Default.Clear();

            if (theMainToolbar_Simple != null)
                theMainToolbar_Simple.Clear();
        }
         
        private void CloseProject_ResetMainForm()
        { }
        private void CloseProject_Release()
        {
            // Walks project, network and master, and stops quietly at the first missing link. Only
            // the master's slave items are cleared. The project object itself stays registered in
            // ProjectManager, and LoadProjectFile_Start later hands that same object to the load
            // worker.
            EcatNetworkProject theEcatNetworkProject = ProjectManager.GetEcatNetworkProject();
            if (theEcatNetworkProject == null)
                return;

            Data.EcatNetwork theEcatNetwork = theEcatNetworkProject.GetEcatNetwork();
            if (theEcatNetwork == null)
                return;

            Data.EcatMaster ecatMaster = theEcatNetwork.GetMaster();
            if (ecatMaster == null)
                return;

            ecatMaster.ClearSlaveItems();
           
              
        }

        #endregion 工程设置
          
        #region UiCommand

        private void LoadUiCommands()
        {
            // Each call makes fresh command objects; tags built before a second call keep the old
            // commands and their handlers.
            UiCmd_LoadFileForm = new UICommand();
            UiCmd_LoadFileForm.Execute += UiCmd_LoadFileForm_Execute;

            UiCmd_OpenFile = new UICommand();
            UiCmd_OpenFile.Execute += UiCmd_OpenFile_Execute;

            UiCmd_SaveFile = new UICommand();
            UiCmd_SaveFile.Execute += UiCmd_SaveFile_Execute;

            UiCmd_SaveFileAs = new UICommand();
            UiCmd_SaveFileAs.Execute += UiCmd_SaveFileAs_Execute;

            UiCmd_LoadOptionForm = new UICommand();
            UiCmd_LoadOptionForm.Execute += UiCmd_LoadOptionForm_Execute;

            UiCmd_LoadEcatNetworkForm = new UICommand();
            UiCmd_LoadEcatNetworkForm.Execute += UiCmd_LoadEcatNetworkForm_Execute;
        }

        private void UiCmd_LoadFileForm_Execute(object sender, UICommandEventArgs e)
        {
            ShowFileMenuForm();
        }
        private void ShowFileMenuForm()
        {

            UiFileForm theUiFileForm = new UiFileForm();
            // TopLevel = false lets the form be hosted inside the Popup control. A new UiFileForm
            // and a new Popup are made on every click of the File button.
            theUiFileForm.TopLevel = false;


            // Each file button gets its own UICommandTag, whose ClickCommand leads back to
            // OpenFile, SaveFile or SaveAsFile in this class.
            UICommandTag tag = new UICommandTag();
            tag.ClickCommand = UiCmd_OpenFile;
            theUiFileForm.LoadButtonTag_OpenFile(tag);
             
            tag = new UICommandTag();
            tag.ClickCommand = UiCmd_SaveFile;
            theUiFileForm.LoadButtonTag_SaveFile(tag);

            tag = new UICommandTag();
            tag.ClickCommand = UiCmd_SaveFileAs;
            theUiFileForm.LoadButtonTag_SaveFileAs(tag);

            Popup m_button = new Popup(theUiFileForm);
            m_button.AutoClose = true;
            // The popup is placed in form coordinates just right of the toolbar, at its current
            // width of 50, 80 or 100, and level with the top of the client panel.
            m_button.Show(this, mf_Panel_MainToolbar.Width, mf_Panel_Client.Top);
        }


        private void UiCmd_OpenFile_Execute(object sender, UICommandEventArgs e)
        {
            OpenFile();
        }
        private void UiCmd_SaveFile_Execute(object sender, UICommandEventArgs e)
        { 
            SaveFile();
        }
        private void UiCmd_SaveFileAs_Execute(object sender, UICommandEventArgs e)
        {
           
            SaveAsFile();
        }
         
        private void OpenFile()
        {

            // The request is ignored while a load is still running or while the window is
            // minimized.
            if (LoadProjectFile_IsRunning())
                return;

            if (this.WindowState == FormWindowState.Minimized)
                return;

            OpenProjectFile();

         
        }
        /// <summary>
        /// Returns true when a save has been started, not when it has finished; the worker runs on
        /// its own, and CloseProject waits on its IsRunning afterwards. False means nothing
        /// started: the window is minimized, communication or a save is running, there is no
        /// project, or the Save As dialog was dismissed or threw.
        /// </summary>
        private bool SaveFile()
        {
            if (this.WindowState == FormWindowState.Minimized)
                return false;

            // While WorkManager.commWorker is busy, the save is refused with a 1.5-second warning
            // tip.
            if (WorkManager.commWorker != null && WorkManager.commWorker.IsRunning)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OnComming"), 1500, false, true);
                return false;
            }

            if (SaveProjectFile_IsRunning())
                return false; 
              
            ProjectBase proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
                return false;

            // A project already saved once reuses its FileFullName. Otherwise the user must pick a
            // file in a dialog titled with the "mf_SaveFile" text.
            if (proj.HasBeenSavedToFile)
            {
                SaveProjectFile_Start(proj.FileFullName);   //保存 

            }
            else
            {
                if (!SaveAsProjectFile("mf_SaveFile"))   //另存为
                {
                    return false;
                }
            }

            return true; 
        }
        private void SaveAsFile()
        {

            // Uses the same guards as SaveFile except the project check, and always shows the
            // dialog, titled with "mf_SaveAsFile". The bool result of SaveAsProjectFile is not
            // used here.
            if (this.WindowState == FormWindowState.Minimized)
                return;

            if (WorkManager.commWorker != null && WorkManager.commWorker.IsRunning)
            {
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OnComming"), 1500, false, true);
                return;
            }

            if (SaveProjectFile_IsRunning())
                return;

            SaveAsProjectFile("mf_SaveAsFile"); 
  
        }
        private bool CloseProject()
        { 
            // Returns true when the caller may go on to exit or to open another file. With no
            // project there is nothing to save, so it returns true at once.
            ProjectBase proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
                return true; 

            if (proj.HasBeenChanged)   //没有保存
            {
                string oInfo = LanguageManager.GetUIText("mf_AskIsSave");
                string caption = LanguageManager.GetUIText("mf_CloseProj");
                // With YesNoCancel, closing the box with Esc or its close button gives Cancel,
                // which keeps the project open just like the Cancel button.
                DialogResult result = MessageBox.Show(oInfo, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Yes goes ahead only if a save could be started; a refused save or a dismissed
                // Save As dialog stops the close.
                if (result == DialogResult.Yes)
                {
                    if (!SaveFile())  //保存，如果 不是另存，会一直循环等待
                    {
                        return false;
                    }
                    
                }
                else if (result == DialogResult.No)
                {

                }
                else if (result == DialogResult.Cancel)
                {
                    return false;
                }
            }

            // Polls every 10 ms on the UI thread until the save worker reports it is idle; with no
            // save running it exits after one sleep. While it loops, the status and tip updates
            // queued by the worker's events through BeginInvoke cannot run, so they appear only
            // after this method returns.
            do
            {
                Thread.Sleep(10);
            } while (theProjectFileSaveWorker.IsRunning);

            // Any exception from the teardown steps is discarded, and the method still returns
            // true, so the exit or the new open goes ahead.
            try
            {
                CloseProject_CloseAllClientForm();
                CloseProject_ClearMainToolbar();
                CloseProject_Release();
                CloseProject_ResetMainForm(); 
            }
            catch
            { } 
             
            return true;
        }
        private void OpenProjectFile()
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.Title = LanguageManager.GetUIText("mf_LoadProjFile");
                // The dialog starts in the folder remembered in app.cfg, or in My Documents when
                // no folder is stored.
                open.InitialDirectory = GetDefaultFilePath();


                // The filter label comes from the language text and is followed by "(*.ebox) |
                // *.ebox", so only .ebox files are listed.
                open.Filter = LanguageManager.GetUIText("mf_EboxFile") + "(*.ebox) | *.ebox";
                open.ValidateNames = true;

                DialogResult result = open.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    string fileFullName = open.FileName;
                    string filePath = System.IO.Path.GetDirectoryName(fileFullName);
                    // The folder is remembered before CloseProject runs, so it is kept even if the
                    // user then cancels the close prompt.
                    SaveDefaultFilePath(filePath);


                    // The current project is closed, with its save prompt, before the load starts.
                    // If the user cancels, the chosen file is not loaded.
                    if (CloseProject())
                    {
                        LoadProjectFile_Start(fileFullName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including failures to read app.cfg inside GetDefaultFilePath or
                // SaveDefaultFilePath, become a 1.5-second error tip instead of propagating.
                MessageTip.ShowError(this, ex.Message, 1500, false, true);
            }
        }
        /// <summary>
        /// savetype is a language key used as the dialog title. Returns true once the save has been
        /// handed to the worker, and false if the dialog was dismissed or anything threw.
        /// </summary>
        private bool SaveAsProjectFile(string savetype)
        {
            try
            {
                SaveFileDialog save = new SaveFileDialog();
                save.Title = LanguageManager.GetUIText(savetype);
                save.InitialDirectory = GetDefaultFilePath();

                save.Filter = LanguageManager.GetUIText("mf_EboxFile") + "(*.ebox) | *.ebox";

                save.CheckPathExists = true;

                DialogResult result = save.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    string fileFullName = save.FileName;
                    string filePath = System.IO.Path.GetDirectoryName(fileFullName);
                    SaveDefaultFilePath(filePath);


                    SaveProjectFile_Start(fileFullName); 
                   
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageTip.ShowError(this, ex.Message, 1500, false, true);
            }

            return false;
        }
        private string GetDefaultFilePath()
        {
            // This reads "app.cfg" from Application.StartupPath, the same file that
            // SaveDefaultFilePath checks.
            if (System.IO.File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                string theFilePath = Application.StartupPath + "\\app.cfg";
                // The root's default namespace is applied to both element names, so a namespaced
                // app.cfg still matches. The first DefaultFilePath found under any FilePath
                // element wins.
                XElement root = XElement.Load(theFilePath);
                XNamespace ns = root.GetDefaultNamespace();

                XElement theAppElement = root.Descendants(ns + "FilePath").Elements(ns + "DefaultFilePath").FirstOrDefault();
                if (theAppElement != null)
                {
                    // An empty stored value counts as unset; <DefaultFilePath></DefaultFilePath>
                    // gives the My Documents folder.
                    if (theAppElement.Value != "")
                        return theAppElement.Value;
                    else
                        return Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
                }
                else
                    return Environment.GetFolderPath(Environment.SpecialFolder.Personal); 
            }
            else
            {
                // With no app.cfg yet, a default AppConfig is first written to the startup folder,
                // and this call still returns My Documents.
                AppConfig theAppConfig = new AppConfig();
                AppConfigFileHelper.Save(Application.StartupPath, theAppConfig);
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);  
            }
        }
        private void SaveDefaultFilePath(string filePath)
        {
            if (System.IO.File.Exists(Application.StartupPath + "\\app.cfg"))
            {
                string theFilePath = Application.StartupPath + "\\app.cfg";
                XElement root = XElement.Load(theFilePath);


                XNamespace ns = root.GetDefaultNamespace();
                XElement theAppElement = root.Descendants(ns + "FilePath").Elements(ns + "DefaultFilePath").FirstOrDefault();
                // If the file has no DefaultFilePath element, the folder is not added, yet
                // root.Save still rewrites the file.
                if (theAppElement != null)
                {
                    theAppElement.Value = filePath;

                } 
                root.Save(theFilePath);
            }
            else
            {
                // Creates app.cfg from a default AppConfig, then reloads it from disk and writes
                // the folder into it in the same way as the branch above.
                AppConfig _appcfg = new AppConfig();
                string savepath = Application.StartupPath;
                AppConfigFileHelper.Save(savepath, _appcfg);


                string theFilePath = Application.StartupPath + "\\app.cfg";
                XElement root = XElement.Load(theFilePath);


                XNamespace ns = root.GetDefaultNamespace();
                XElement theAppElement = root.Descendants(ns + "FilePath").Elements(ns + "DefaultFilePath").FirstOrDefault();
                if (theAppElement != null)
                {
                    theAppElement.Value = filePath;

                }

                root.Save(Application.StartupPath + "\\app.cfg");

            }
        }


        private void UiCmd_LoadOptionForm_Execute(object sender, UICommandEventArgs e)
        {
            UIManager theUiManager = UIService.GetUiManager();
            if (theUiManager == null)
                return;

            // The option form comes from UIManager. When the returned form is already hosted in
            // the client panel, the click does nothing, so repeated clicks leave its state alone.
            OptionForm theOptionForm = theUiManager.CreateOptionForm();
            if (theOptionForm == null)
                return;
            if (mf_Panel_Client.Controls.Contains(theOptionForm))
                return;


            // This handler lets a toolbar-style change made in the option form rebuild the left
            // toolbar here.
            theOptionForm.MainMenuStyleChange += TheOptionForm_MainMenuStyleChange;

            this.SuspendLayout();
            // Controls.Clear removes the previous child form without disposing it, and the option
            // form then fills the client panel.
            mf_Panel_Client.Controls.Clear(); 
            mf_Panel_Client.Controls.Add(theOptionForm);
            theOptionForm.Dock = DockStyle.Fill;
            theOptionForm.Visible = true;
            this.ResumeLayout(false);
        }
        private void TheOptionForm_MainMenuStyleChange(object sender, EventArgs e)
        {
            UIManager theUiManager = UIService.GetUiManager();
            if (theUiManager == null)
                return;
            // Nothing happens unless UIManager still holds an option form.
            if (theUiManager.GetOptionForm() == null)
                return;

            UiStyleManager theStyleManager = UIService.GetUiStyleManager();
            if (theStyleManager == null)
                return;

            UiStyle theActiveStyle = theStyleManager.GetActiveStyle();
            // Only "Default" and "Simple" rebuild the toolbar; any other name leaves the current
            // one in place.
            if (theActiveStyle.MainToolbarStyle == "Default")
            {
                LoadMainToolbar_DefaultStyle();

            }
            else if (theActiveStyle.MainToolbarStyle == "Simple")
            {
                LoadMainToolbar_SimpleStyle();

            }


            // The toolbar just placed in the panel is asked to click its "Option" button, through
            // the same style-based choice MainToolbar_ButtonClick uses, so that button shows as
            // selected.
            MainToolbar_ButtonClick("Option");
        }

        private void UiCmd_LoadEcatNetworkForm_Execute(object sender, UICommandEventArgs e)
        {
           
            LoadEcatNetworkForm();
        }
        private void LoadEcatNetworkForm()
        { 
            // The network form is only shown when ProjectManager has a network project.
            EcatNetworkProject ecatNetworkProj = ProjectManager.GetEcatNetworkProject();
            if (ecatNetworkProj == null)
                return;
             
            UIManager theUiManager = UIService.GetUiManager();
            if (theUiManager == null)
                return;

            EcatNetworkForm theEcatNetworkForm = theUiManager.CreateEcatNetworkForm();
            if (theEcatNetworkForm == null)
                return;

            // Follows the same pattern as the option form: a form already hosted is left alone;
            // otherwise the client panel is emptied and the network form is docked to fill it.
            if (mf_Panel_Client.Controls.Contains(theEcatNetworkForm))
                return;


            this.SuspendLayout();
            mf_Panel_Client.Controls.Clear(); 
            mf_Panel_Client.Controls.Add(theEcatNetworkForm);
            theEcatNetworkForm.Dock = DockStyle.Fill;
            theEcatNetworkForm.Visible = true;
            this.ResumeLayout(false);


         


        }
 


        #endregion UiCommand

        #region 保存文件

        private bool SaveProjectFile_IsRunning()
        {
            return theProjectFileSaveWorker.IsRunning;
        }
        private void SaveProjectFile_Start(string fileFullName)
        {
     
            // A second request while a save is running is dropped silently. SaveFile and
            // SaveAsFile also check SaveProjectFile_IsRunning before calling this.
            if (theProjectFileSaveWorker.IsRunning)
                return;

            ProjectFileWorkerParameter theParameter = new ProjectFileWorkerParameter();
            // The worker gets the current network project and the target path, packed in one
            // parameter object.
            theParameter.ProjObject = ProjectManager.GetEcatNetworkProject();
            theParameter.FileFullName = fileFullName; 

            theProjectFileSaveWorker.Run(theParameter);
        }
        private void LoadProjectFileSaveWorker()
        {
            // Subscribed once, from Initialize. Each handler only forwards its event to a matching
            // *_Update method on the UI thread.
            theProjectFileSaveWorker = new ProjectFileSaveWorker();
            theProjectFileSaveWorker.WorkStart += TheProjectFileSaveWorker_WorkStart;
            theProjectFileSaveWorker.WorkEnd += TheProjectFileSaveWorker_WorkEnd;
            theProjectFileSaveWorker.TaskStart += TheProjectFileSaveWorker_TaskStart;
            theProjectFileSaveWorker.TaskEnd += TheProjectFileSaveWorker_TaskEnd;
            theProjectFileSaveWorker.HasException += TheProjectFileSaveWorker_HasException; 
        }
        private void TheProjectFileSaveWorker_WorkStart(object sender, FileWorkerEventArgs e)
        {
            // BeginInvoke needs a window handle, so events that arrive before the handle exists or
            // after disposal are dropped. BeginInvoke posts the update to the UI thread and
            // returns at once, so the worker does not wait for the UI.
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(SaveProjectFile_WorkStart_Update), new object[] { e });
        }
        private void SaveProjectFile_WorkStart_Update(FileWorkerEventArgs e)
        {
            // Status type 2 marks a save in SetStatusInfo and turns the strip purple for a second;
            // the same text shows as an 800 ms tip.
            SetStatusInfo(LanguageManager.GetUIText("mf_OnSaving"), 2, true);   
            MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OnSaving"), 800, false, true); 
        }
        private void TheProjectFileSaveWorker_WorkEnd(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(SaveProjectFile_WorkEnd_Update), new object[] { e });
        }
        private void SaveProjectFile_WorkEnd_Update(FileWorkerEventArgs e)
        {
        }
        private void TheProjectFileSaveWorker_TaskStart(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(SaveProjectFile_TaskStart_Update), new object[] { e });
        }
        private void SaveProjectFile_TaskStart_Update(FileWorkerEventArgs e)
        {
        }
        private void TheProjectFileSaveWorker_TaskEnd(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(SaveProjectFile_TaskEnd_Update), new object[] { e });
        }
        private void SaveProjectFile_TaskEnd_Update(FileWorkerEventArgs e)
        {
            if (e.Task == null)
                return;
            // e.Task.Result picks the message: 1 is success (ok tip), 2 is failure (error tip) and
            // 3 is an abnormal end (warning tip), each shown for 1.5 seconds; other values show
            // nothing. Only success passes true to SetStatusInfo, which adds the file path and
            // name to the status text.
            if (e.Task.Result == 1)
            {
                SetStatusInfo(LanguageManager.GetUIText("mf_SaveResultSuccess"), 2, true);
                MessageTip.ShowOk(this, LanguageManager.GetUIText("mf_SaveResultSuccess"), 1500, false, true); 
            }
            else if (e.Task.Result == 2)
            {
                SetStatusInfo(LanguageManager.GetUIText("mf_SaveResultFail"), 2, false);
                MessageTip.ShowError(this, LanguageManager.GetUIText("mf_SaveResultFail"), 1500, false, true); 
            }
            else if (e.Task.Result == 3)
            {
                SetStatusInfo(LanguageManager.GetUIText("mf_SaveResultAbnormal"), 2, false); 
                MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_SaveResultAbnormal"), 1500, false, true); 
            }
        }
        private void TheProjectFileSaveWorker_HasException(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(SaveProjectFile_HasException_Update), new object[] { e });
        }
        private void SaveProjectFile_HasException_Update(FileWorkerEventArgs e)
        {
            if (e.ExceptionObj == null)
                return;

            // The exception message is shown for one second; nothing is written to the status
            // strip.
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true); 
        }
        
        #endregion 保存文件

        #region 读取文件


        private bool LoadProjectFile_IsRunning()
        {
            return theProjectFileLoadWorker.IsRunning;
        }
        /// <summary>
        /// Public, so callers outside this form can start a load too. Like the save path, it
        /// ignores a request while a load is running.
        /// </summary>
        public void LoadProjectFile_Start(string fileFullName)
        {
           
            if (theProjectFileLoadWorker.IsRunning)
                return;

            ProjectFileWorkerParameter theParameter = new ProjectFileWorkerParameter();
            // The worker receives the project object ProjectManager already holds, not a new one.
            // CloseProject_Release leaves that object registered and only clears its master's
            // slaves.
            theParameter.ProjObject = ProjectManager.GetEcatNetworkProject();
            theParameter.FileFullName = fileFullName;

            theProjectFileLoadWorker.Run(theParameter);
        }
        private void LoadProjectFileLoadWorker()
        {
            theProjectFileLoadWorker = new ProjectFileLoadWorker();
            theProjectFileLoadWorker.WorkStart += TheProjectFileLoadWorker_WorkStart;
            theProjectFileLoadWorker.WorkEnd += TheProjectFileLoadWorker_WorkEnd;
            theProjectFileLoadWorker.TaskStart += TheProjectFileLoadWorker_TaskStart;
            theProjectFileLoadWorker.TaskEnd += TheProjectFileLoadWorker_TaskEnd;
            theProjectFileLoadWorker.HasException += TheProjectFileLoadWorker_HasException;
           

        }
        private void TheProjectFileLoadWorker_WorkStart(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(LoadProjectFile_WorkStart_Update), new object[] { e });
        }
        private void LoadProjectFile_WorkStart_Update(FileWorkerEventArgs e)
        {
            // Status type 1 marks an open and turns the strip orange for a second.
            SetStatusInfo(LanguageManager.GetUIText("mf_OnOpening"), 1, true);
            MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OnOpening"), 800, false, true); 
        }
        private void TheProjectFileLoadWorker_WorkEnd(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(LoadProjectFile_WorkEnd_Update), new object[] { e });
        }
        private void LoadProjectFile_WorkEnd_Update(FileWorkerEventArgs e)
        {
        }
        private void TheProjectFileLoadWorker_TaskStart(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(LoadProjectFile_TaskStart_Update), new object[] { e });
        }
        private void LoadProjectFile_TaskStart_Update(FileWorkerEventArgs e)
        {
        }
        private void TheProjectFileLoadWorker_TaskEnd(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(LoadProjectFile_TaskEnd_Update), new object[] { e });
        }
        private void LoadProjectFile_TaskEnd_Update(FileWorkerEventArgs e)
        {
            if (e.Task == null)
                return;

            // Result 1 rebuilds the toolbar from the freshly loaded project, which also clicks its
            // first item to show its form, then reports success. Results 2 and 3 report failure or
            // an abnormal end with 800 ms tips.
            if (e.Task.Result == 1)
            {
                
                EcatNetworkProject theProject = ProjectManager.GetEcatNetworkProject();
                LoadProject(theProject);

                SetStatusInfo(LanguageManager.GetUIText("mf_OpenResultSuccess"), 1, true);
                MessageTip.ShowOk(this, LanguageManager.GetUIText("mf_OpenResultSuccess"), 800, false, true); 
            }
            else if (e.Task.Result == 2)
            {
                SetStatusInfo(LanguageManager.GetUIText("mf_OpenResultFail"), 1, false);
                MessageTip.ShowError(this, LanguageManager.GetUIText("mf_OpenResultFail"), 800, false, true); 
            }
            else if (e.Task.Result == 3)
            {
                SetStatusInfo(LanguageManager.GetUIText("mf_OpenResultAbnormal"), 1, false); MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OpenResultAbnormal"), 800, false, true); 
            }

        }
        private void TheProjectFileLoadWorker_HasException(object sender, FileWorkerEventArgs e)
        {
            if (!this.IsHandleCreated || this.IsDisposed)
                return;
            BeginInvoke(new AsyncMethod(LoadProjectFile_HasException_Update), new object[] { e });
        }
        private void LoadProjectFile_HasException_Update(FileWorkerEventArgs e)
        {
            if (e.ExceptionObj == null)
                return;
            MessageTip.ShowError(this, (e.ExceptionObj as Exception).Message, 1000, false, true); 
        }

        #endregion 读取文件
         
         

		#region 状态栏


		/// <summary>
		/// 更新状态栏信息
		/// </summary>
		/// <param name="operationmsg">操作提示信息</param>
        /// <param name="type">1表示打开，2表示保存</param>
		/// <param name="issuccess">是否成功，成功为显示文件路径和文件名信息，不成功时不显示</param>
		private void SetStatusInfo(string operationmsg, int type, bool issuccess)
        {

            // Without a project nothing is shown at all, not even a failure message.
            EcatNetworkProject proj = ProjectManager.GetEcatNetworkProject();


            if (proj == null)
                return;
            // Type 1 (open) sets orange 202,81,0 and type 2 (save) sets purple 104,33,122; any
            // other value keeps the current colour.
            if (type == 1)
            {
                 this.mf_StatusStrip.BackColor = Color.FromArgb(202, 81, 0);
            }
            else if (type == 2)
            {
                 this.mf_StatusStrip.BackColor = Color.FromArgb(104, 33, 122);
            }

            // On success the text is a leading space, the current time, the message, the
            // "mf_FilePath" label with FileFullName, then the "mf_FileName" label with FileName in
            // single quotes. On failure only the time and the message are shown.
            if (issuccess)
            {
                this.mf_ToolStripStatusLabel_Info.Text = " " + DateTime.Now.ToString() + "  " + operationmsg + "  "
                                                            + LanguageManager.GetUIText("mf_FilePath") + proj.FileFullName + "  " + LanguageManager.GetUIText("mf_FileName")
                                                            + "'" + proj.FileName + "'";
            }
            else
            {
                this.mf_ToolStripStatusLabel_Info.Text = " " + DateTime.Now.ToString() + "  " + operationmsg;
            }
             
            

            // Each call starts its own thread that restores the blue after one second. For
            // example, two calls 0.5 s apart reset the colour at 1.0 s and 1.5 s after the first,
            // so the second call's colour is visible for only half a second.
            Thread statusthread = new Thread(new ThreadStart(ChangeStripStatusColor));
            statusthread.Start();
        }
		private void ChangeStripStatusColor()
		{
			// This runs on the helper thread started by SetStatusInfo, so it does not touch the
			// strip directly. After the sleep it checks the handle and posts the colour change
			// with BeginInvoke. 0,122,204 is the strip's Base colour in the designer.
			Thread.Sleep(1000); 
			if (!this.IsHandleCreated || this.IsDisposed)
				return;
			this.BeginInvoke(new Action(() => { this.mf_StatusStrip.BackColor = Color.FromArgb(0, 122, 204); }));
		}

		private void MainForm_ToolStripStatusLabel_Info_Click(object sender, EventArgs e)
		{
            EcatNetworkProject proj = ProjectManager.GetEcatNetworkProject();
            if (proj == null)
                return;
            if (proj.FilePath == "")
                return;

            // The tip is queued with BeginInvoke, so it appears after this handler returns, by
            // which time the Explorer process has been started.
            this.BeginInvoke(new Action(() =>
                        {
                            MessageTip.ShowWarning(this, LanguageManager.GetUIText("mf_OnOpeningFilePath") + proj.FilePath, 800, false, true);
                        }));
			 
			// The folder is wrapped in quotes so that a path with spaces reaches explorer as one
			// argument.
			System.Diagnostics.Process.Start("explorer", "\"" + proj.FilePath + "\"");
		}

		#endregion 状态栏
		 
		#region 快捷键绑定
		protected override CreateParams CreateParams
		{
			get
			{
				// CreateParams is read when the window handle is created. The extra style bit
				// 0x00020000 is ORed into the base parameters, so it affects only handles created
				// while this override is in place.
				CreateParams CP = base.CreateParams;
				CP.Style = CP.Style | 0x00020000;
				return CP;
			}
		}

		protected override void WndProc(ref Message m)
		{
			// For message 0x0312, WParam is read as the id given to FormMove.RegisterHotKey: 100,
			// 101 and 102 are the ids registered in MainForm_Activated and lead to open, save and
			// save as. The message is consumed here, so base.WndProc never sees it, even for an
			// unknown id.
			if (m.Msg == 0x0312)
			{
				switch (m.WParam.ToInt32())
				{
                    case 100:
                        OpenFile();
                        break;
                    case 101:
                        SaveFile();
                        break;
                    case 102:
                        SaveAsFile();
                        break;
                    default:
                        break;
				}
				return;
			}
			base.WndProc(ref m);
		}

		private void MainForm_Activated(object sender, EventArgs e)
		{
            // Registering on every activation and unregistering on deactivation limits Ctrl+O,
            // Ctrl+S and Ctrl+A to the time this window is active. While registered, these keys
            // come to WndProc instead of the focused control, so Ctrl+A means Save As, not
            // select-all.
            FormMove.RegisterHotKey(this.Handle, 100, FormMove.KeyModifiers.Ctrl, Keys.O);
            FormMove.RegisterHotKey(this.Handle, 101, FormMove.KeyModifiers.Ctrl, Keys.S);
            FormMove.RegisterHotKey(this.Handle, 102, FormMove.KeyModifiers.Ctrl, Keys.A);
			//注册快捷键，使鼠标离开窗体也可触发消息。
		}

		private void MainForm_Deactivate(object sender, EventArgs e)
		{
            FormMove.UnregisterHotKey(this.Handle, 100);
            FormMove.UnregisterHotKey(this.Handle, 101);
            FormMove.UnregisterHotKey(this.Handle, 102);
			//解绑快捷键
		}
		#endregion 快捷键绑定

        #region 窗体拉伸控制

        private void IsDragShow()
        {
            // When maximized there is no padding and no drag strips, so the panels reach the
            // screen edges. Otherwise one pixel of padding on every side lets the form BackColor
            // frame the window, and the strips are shown. Until the first Resize, the designer
            // padding (1,1,0,0) applies.
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.Padding = new Padding(0, 0, 0, 0);
                mf_DragLine_Right.Visible = false;
                mf_DragLine_RightDown.Visible = false;
                mf_DragLine_Bottom.Visible = false;
            }
            else
            {
                this.Padding = new Padding(1, 1, 1, 1);
                mf_DragLine_Right.Visible = true;
                mf_DragLine_RightDown.Visible = true;
                mf_DragLine_Bottom.Visible = true;
            }
        }

        #region 左上角拉伸

        private static bool leftupmove = false;           //窗口是否开始移动
        /// <summary>
        /// Holds the pointer position at MouseDown, in the pressed strip's own coordinates. It is
        /// static, so all drag handlers and all MainForm instances share it, and each MouseDown
        /// overwrites it.
        /// </summary>
        private static Point mouseoldposition;            //移动前鼠标在屏幕上的位置
        private void LeftUpDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            leftupmove = true;

        }    
        private void LeftUpDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            leftupmove = ((e.Button == MouseButtons.Left));
            if (leftupmove)
            {
                if (e.X > 0)
                {
                    if (this.Width > this.MinimumSize.Width)
                    {
                        this.Left = this.Left - (0 - e.X);

                        this.Size = new Size(this.Width - e.X, this.Height);

                    }
                }
                else
                {
                    if (this.Width < Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        this.Left = this.Left - (0 - e.X);

                        this.Size = new Size(this.Width - e.X, this.Height);
                    }
                }
                if (e.Y > 0)
                {
                    if (this.Height > this.MinimumSize.Height)
                    {
                        this.Top = this.Top - (0 - e.Y);

                        this.Size = new Size(this.Width, this.Height - e.Y);
                    }
                }
                else
                {
                    if (this.Height < Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        this.Top = this.Top - (0 - e.Y);

                        this.Size = new Size(this.Width, this.Height - e.Y);
                    }
                }
            }
        }  
        private void LeftUpDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            leftupmove = false;
        }

        #endregion 左上角拉伸

        #region 顶部拉伸
        private static bool topmove = false;           //窗口是否开始移动
        private void TopDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            topmove = true;

        }
        private void TopDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            topmove = ((e.Button == MouseButtons.Left));
            if (topmove)
            {
                leftupmove = ((e.Button == MouseButtons.Left));
                if (leftupmove)
                {


                    if (e.Y > 0)
                    {
                        if (this.Height > this.MinimumSize.Height)
                        {
                            this.Top = this.Top + e.Y;

                            this.Size = new Size(this.Width, this.Height - e.Y);
                        }
                    }
                    else
                    {
                        if (this.Height < Screen.PrimaryScreen.WorkingArea.Height)
                        {
                            this.Top = this.Top + e.Y;

                            this.Size = new Size(this.Width, this.Height - e.Y);
                        }
                    }
                }
            }
        }
        private void TopDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            topmove = false;
        }

        #endregion 顶部拉伸

        #region 右上角拉伸
        private static bool rightupmove = false;           //窗口是否开始移动
        private void RightUpDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            rightupmove = true;
            mouseoldposition = e.Location;

        }
        private void RightUpDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            rightupmove = ((e.Button == MouseButtons.Left));
            if (rightupmove)
            {
                if (e.Y > 0)
                {
                    if (this.Height > this.MinimumSize.Height)
                    {
                        #region
                        this.Top = this.Top - (0 - e.Y);

                        this.Size = new Size((this.Width + e.X - mouseoldposition.X), this.Height - e.Y);
                        #endregion
                    }
                    else
                    {
                        #region
                        this.Size = new Size((this.Width + e.X - mouseoldposition.X), this.Height);
                        #endregion
                    }
                }
                else
                {
                    if (this.Height < Screen.PrimaryScreen.WorkingArea.Height)
                    {
                        this.Top = this.Top - (0 - e.Y);

                        this.Size = new Size((this.Width + e.X - mouseoldposition.X), this.Height - e.Y);
                    }
                }
            } 
        }
        private void RightUpDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            rightupmove = false;
        }
        #endregion 右上角拉伸

        #region 右侧角拉伸
        private static bool rightmove = false;           //窗口是否开始移动
        private void RightDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            rightmove = true;
            mouseoldposition = e.Location;
        }
        private void RightDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            // A move without the left button pressed only clears the flag and leaves the size
            // unchanged.
            rightmove = (e.Button == MouseButtons.Left);
            if (rightmove)
            {
                // The width grows by the pointer's offset from the press point. Example: pressed
                // at X = 2, a move reports X = 12, so the width grows by 10; the right-anchored
                // strip then moves with the edge, bringing the pointer back near X = 2.
                // Form.MinimumSize (950×600) keeps the window from shrinking below that.
                this.Size = new Size((this.Width + e.X - mouseoldposition.X), this.Height);
            }
        
        }
        private void RightDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            rightmove = false;
        }
        #endregion 右侧角拉伸

        #region 右下角拉伸
        private static bool mainmove = false;           //窗口是否开始移动

       
        private void RightDownDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            mainmove = true;
            mouseoldposition = e.Location;
        }
        private void RightDownDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            mainmove = (e.Button == MouseButtons.Left);
            if (mainmove)
            {
                // Applies the same rule on both axes: pressed at (5, 5) and moved to (15, 8), the
                // width grows by 10 and the height by 3.
                this.Size = new Size((this.Width + e.X - mouseoldposition.X), this.Height + e.Y - mouseoldposition.Y);
            }
        }
        private void RightDownDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            mainmove = false;
        }
        #endregion 右下角拉伸

        #region 底部拉伸
        private static bool bottommove = false;           //窗口是否开始移动

       
        private void BottomDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            bottommove = true;
            mouseoldposition = e.Location;
        }
        private void BottomDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            bottommove = (e.Button == MouseButtons.Left);
            if (bottommove)
            {
                // Only the height changes, by e.Y minus the press Y; the bottom-anchored strip
                // follows the new edge.
                this.Size = new Size(this.Width, this.Height + e.Y - mouseoldposition.Y);

            }
        }
        private void BottomDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            bottommove = false;
        }
        #endregion 底部拉伸

        #region 左下角拉伸
        private static bool leftdownmove = false;           //窗口是否开始移动
        private void LeftDownDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            leftdownmove = true;

        }

        private void LeftDownDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            leftdownmove = ((e.Button == MouseButtons.Left));
            if (leftdownmove)
            {
                if (e.X > 0)
                {
                    if (this.Width > this.MinimumSize.Width)
                    {
                        #region
                        this.Left = this.Left - (0 - e.X);

                        this.Size = new Size((this.Width - e.X), this.Height + e.Y);
                        #endregion
                    }
                    else
                    {
                        #region

                        this.Size = new Size((this.Width ), this.Height + e.Y);
                        #endregion
                    }
                }
                else
                {
                    if (this.Width < Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        
                        this.Left = this.Left - (0 - e.X);

                        this.Size = new Size((this.Width - e.X), this.Height + e.Y);
                    }
                }
               
            }
        }
        private void LeftDownDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            leftdownmove = false;
        }
         
        #endregion 左下角拉伸

        #region 左侧拉伸
        private static bool leftmove = false;           //窗口是否开始移动
        private static int oldleft = 0;
        private void LeftDragLine_MouseDown(object sender, MouseEventArgs e)
        {
            leftmove = true;
            oldleft = this.Left;

        }
        private void LeftDragLine_MouseMove(object sender, MouseEventArgs e)
        {
            leftmove = ((e.Button == MouseButtons.Left));
            if (leftmove)
            {
                if (e.X > 0)
                {
                    if (this.Width > this.MinimumSize.Width)
                    {
                        #region
                        this.Size = new Size((this.Width - e.X), this.Height);

                       this.Left = this.Left + e.X;
 

                        #endregion
                    }
                }
                else
                {
                    if (this.Width < Screen.PrimaryScreen.WorkingArea.Width)
                    {

                        this.Left = this.Left - (0 - e.X);

                        this.Size = new Size((this.Width - e.X), this.Height);
                    }
                }
            } 
        }
        private void LeftDragLine_MouseUp(object sender, MouseEventArgs e)
        {
            leftmove = false;
        }
        #endregion 左侧拉伸
         
        private void DragEventsBinds()
        {
            // Wires the right, right-down and bottom strips; each call adds another set of
            // handlers, and LoadMainUiFrame is the caller here.
            mf_DragLine_Right.MouseDown += new MouseEventHandler(RightDragLine_MouseDown);
            mf_DragLine_Right.MouseMove += new MouseEventHandler(RightDragLine_MouseMove);
            mf_DragLine_Right.MouseUp += new MouseEventHandler(RightDragLine_MouseUp);

            mf_DragLine_RightDown.MouseDown += new MouseEventHandler(RightDownDragLine_MouseDown);
            mf_DragLine_RightDown.MouseMove += new MouseEventHandler(RightDownDragLine_MouseMove);
            mf_DragLine_RightDown.MouseUp += new MouseEventHandler(RightDownDragLine_MouseUp);

            mf_DragLine_Bottom.MouseDown += new MouseEventHandler(BottomDragLine_MouseDown);
            mf_DragLine_Bottom.MouseMove += new MouseEventHandler(BottomDragLine_MouseMove);
            mf_DragLine_Bottom.MouseUp += new MouseEventHandler(BottomDragLine_MouseUp);
        }

        #endregion 窗体拉伸控制
	}
}
