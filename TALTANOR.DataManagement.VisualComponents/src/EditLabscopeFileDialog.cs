using System;
using System.Windows.Forms;
using TALTANOR.Common;

namespace TALTANOR.DataManagement.VisualComponents
{
    /// <summary>
    /// Edits a scope file's header (year, make, component, condition) and its name. The lists
    /// hold the values a file header can store. Ok closes with OK, Cancel with Cancel.
    /// </summary>
    public partial class EditLabscopeFileDialog : Form
    {
        public EditLabscopeFileDialog()
        {
            InitializeComponent();
            UpdateUIText();
            FillLists();
        }

        private void UpdateUIText()
        {
            Text = Properties.Resources.Text_EditLabscope_Title;
            m_fileNameLabel.Text = CommonStrings.Text_FileName;
            m_yearLabel.Text = CommonStrings.Text_Year;
            m_makeLabel.Text = CommonStrings.Text_Make;
            m_componentLabel.Text = CommonStrings.Text_Component;
            m_conditionLabel.Text = CommonStrings.Text_Condition;
            m_okButton.Text = CommonStrings.Text_Ok;
            m_cancelButton.Text = CommonStrings.Text_Cancel;
        }

        /// <summary>
        /// Years run from the header's base year to next year; the caller reads the chosen year
        /// as a number.
        /// </summary>
        private void FillLists()
        {
            for (int year = MODISFileInfo.MODISFiles_BaseYear; year <= DateTime.Now.Year + 1; year++)
            {
                m_YearComboBox.Items.Add(year.ToString());
            }
            m_MakeComboBox.Items.AddRange(MODISFileInfo.ListOfMakes);
            m_ComponentComboBox.Items.AddRange(MODISFileInfo.ListOfSensors);
            m_Condition_ComboBox.Items.AddRange(MODISFileInfo.ListOfConditions);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
