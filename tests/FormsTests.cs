/*
 * Opens each listed form twice, once in each language, after one shared setup per case: the style
 * manager is registered, and a new network project gets an identified drive slave. In each
 * language the UI manager is registered again before the form is created. The form is then shown
 * and its pending messages are handled. The key's text must appear among the texts that Texts
 * gathers from the form's control tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IXRANEX.EservoX.Data;
using IXRANEX.EservoX.Project;
using IXRANEX.EservoX.UI;
using IXRANEX.EservoX.UI.Forms;
using IXRANEX.EservoX.UI.Forms.Forms;
using IXRANEX.EservoX.UI.Forms.Forms.SubForms;
using IXRANEX.EservoX.UI.Style;
using IXRANEX.Language;
using IXRANEX.ProductInfo;
using Xunit;

namespace IXRANEX.Tests
{
    public class FormsTests
    {
        /// <summary>
        /// Each form of the program opens (shown under Xvfb) with the text of one of its language keys on a
        /// control, menu item, column header or tree node, first in Chinese and then in English.
        /// </summary>
        [Theory]
        [InlineData(typeof(MainForm), "UCMMDefault_Button_Document")]
        [InlineData(typeof(UiFileForm), "UFF_ToolStripMenuItem_SaveFile")]
        [InlineData(typeof(UiSkinForm), "USF_Label_SkinView")]
        [InlineData(typeof(OptionForm), "OF_Label_Set")]
        [InlineData(typeof(EcatNetworkForm), "enf_TreeNodePc")]
        [InlineData(typeof(EcatMasterForm), "EMF_TabPage_SlaveManager")]
        [InlineData(typeof(EcatSlaveForm), "ESF_TabPage_SetPar")]
        [InlineData(typeof(EcatSlaveCompareForm), "ESCF_Label_Title")]
        [InlineData(typeof(EcatSalveMessageForm), "ESMF_Button_Write")]
        [InlineData(typeof(UserCustomParameterForm), "ESCPF_Label_Title")]
        [InlineData(typeof(EcatMasterMessageForm), "EMMF_Label_Title")]
        [InlineData(typeof(OneParamValueForm), "opvf_Label_Title")]
        [InlineData(typeof(CopyParametersForm), "cpf_Label_DestinySlave")]
        [InlineData(typeof(EcatSlaveCopyForm), "escof_Label_Number")]
        [InlineData(typeof(ParamterDetailForm), null)]
        public void FormOpensWithItsTextsInBothLanguages(Type formType, string key)
        {
            UIService.RegisterUiStyleManager(new UiStyleManager());
            // The master page opens its dialogs only on a project that holds an identified slave.
            EcatSlaveDrive slave = new EcatSlaveDrive { Enabled = true, IsIdentified = true, Name = "Axis1", Text = "Axis1" };
            // The slave gets its drive data from the drive catalogue before it joins the master of
            // the new project.
            slave.GetDrive().LoadDriveInfo(DriveInfoService.GetDriveInfo(1, 40, 2022, 11, 8));
            ProjectManager.CreateEcatNetworkProject().GetEcatNetwork().GetMaster().AddSlave(slave);
            foreach (string language in new[] { "zh-cn", "en-us" })
            {
                LanguageManager.SetLanguage(language);
                // A new UIManager is registered after each SetLanguage call and before the form is
                // created, while the style manager above is registered once per case.
                UIService.RegisterUiManager(new UIManager());
                using (Form form = (Form)Activator.CreateInstance(formType))
                {
                    (form as MainForm)?.LoadMainUiFrame();
                    form.Show();
                    // Handles the queued messages from showing the form before its texts are read.
                    Application.DoEvents();
                    // ParamterDetailForm has no key: it is only created and shown in both
                    // languages.
                    if (key != null)
                    {
                        string expected = LanguageManager.GetUIText(key);
                        // A missing text would be empty and would match any control that has no
                        // text, so it must fail here first.
                        Assert.False(string.IsNullOrEmpty(expected));
                        Assert.Contains(expected, Texts(form));
                    }
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth first and lazily. It yields each control's own text, then
        /// its tool strip items, grid column headers or top-level tree nodes, then the same for
        /// every child. Nested menu items and child tree nodes are not visited.
        /// </summary>
        private static IEnumerable<string> Texts(Control control)
        {
            yield return control.Text;
            if (control is ToolStrip strip)
                foreach (ToolStripItem item in strip.Items)
                    yield return item.Text;
            if (control is DataGridView grid)
                foreach (DataGridViewColumn column in grid.Columns)
                    yield return column.HeaderText;
            if (control is TreeView tree)
                foreach (TreeNode node in tree.Nodes)
                    yield return node.Text;
            foreach (Control child in control.Controls)
                foreach (string text in Texts(child))
                    yield return text;
        }
    }
}
