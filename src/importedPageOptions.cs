/*
 * Dialog for choosing which pages of a master template's imported PDF get numbered and whether
 * multi-page input is treated as duplex. It edits the master's own objects through data binding,
 * so changes apply as soon as a cell or the check box changes, with no commit step on closing.
 */
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace TicketNumerator
{
    public partial class ImportedPageOptions : Form
    {
        masterTemplate Master;
        /// <summary>
        /// Same list instance as Master.ImportedPages, so grid edits to IsNumbered change the
        /// master's pages directly.
        /// </summary>
        List<ImportedPageInPDF> PageList;
        public ImportedPageOptions(masterTemplate master)
        {
            InitializeComponent(); 
            Master = master;
            PageList = Master.ImportedPages;
            setControlBinding();
        }

        private void setControlBinding()
        {
            // Removing any earlier Checked binding first avoids the ArgumentException WinForms
            // throws when one property is bound twice.
            if (reversoCheckBox.DataBindings["Checked"] != null)
                reversoCheckBox.DataBindings.Remove(reversoCheckBox.DataBindings["Checked"]);
            reversoCheckBox.DataBindings.Add("Checked", Master, "TreatMultiPageasDuplex", false, DataSourceUpdateMode.OnPropertyChanged);

            //setup table
            dataGridView1.AutoGenerateColumns = false;
            // Columns are built by hand with AutoGenerateColumns off, so only the page label and
            // the IsNumbered check box appear.
            DataGridViewCell cell1 = new DataGridViewTextBoxCell();
            DataGridViewCell cell2 = new DataGridViewCheckBoxCell();
            DataGridViewColumn column1 = new DataGridViewColumn();
            column1.DataPropertyName = "PageNumberForDisplay";
            column1.HeaderText = "Page";
            column1.CellTemplate = cell1;
            column1.Width = 160;
            column1.ReadOnly = true;
            dataGridView1.Columns.Add(column1);

            DataGridViewColumn column2 = new DataGridViewColumn();
            column2.DataPropertyName = "IsNumbered";
            column2.HeaderText = "Number";
            column2.CellTemplate = cell2;
            column2.Width = 158;
            column2.ReadOnly = false;

            dataGridView1.Columns.Add(column2);
            dataGridView1.DataSource = PageList;
        }
        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
