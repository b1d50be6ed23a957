/*
 * Dialog that lets the user pick pages from the page numbers passed in: one page, a from-to range
 * or all pages. It returns the choice as ImportedPageInPDF entries with zero-based PageNumber
 * values. Clicking a combo box checks its matching radio button, validateRangeValues keeps the two
 * range combos in order, and OK fills ReturnedPagesList before the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;


namespace TicketNumerator
{
	public partial class pagenumberchooser : Form
	{
		#region global_var
		
		ResourceManager rm = new ResourceManager("TicketNumerator.Resources.strings", typeof(pagenumberchooser).Assembly);
		
		private List<ImportedPageInPDF> returnedPagesList = new List<ImportedPageInPDF>();
		private int[] PagesList;
		
		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton singleRadio;
		private System.Windows.Forms.ComboBox toCombo;
		private System.Windows.Forms.RadioButton allRadio;
		private System.Windows.Forms.ComboBox fromCombo;
		private System.Windows.Forms.RadioButton rangeRadio;
		private System.Windows.Forms.ComboBox pagescombobox;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.GroupBox groupBox1;
		#endregion
		
		#region setup
		/// <summary>
		/// For a back page, where isFront is false, only the single-page choice stays enabled. Each
		/// combo gets its own copy of the array because WinForms controls bound to the same data
		/// source in one binding context share a position, which would tie their selections
		/// together.
		/// </summary>
		public pagenumberchooser(int[] pagesList, bool isFront)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			if(!isFront)
			{
				rangeRadio.Enabled = false;
				fromCombo.Enabled = false;
				toCombo.Enabled = false;
				allRadio.Enabled = false;
			}
			
			PagesList = pagesList;
			
			pagescombobox.DataSource = pagesList;
			int [] fromToArray = new int[pagesList.Length];
			pagesList.CopyTo(fromToArray,0);
			fromCombo.DataSource = fromToArray;
			int [] toArray = new int[pagesList.Length];
			pagesList.CopyTo(toArray,0);
			toCombo.DataSource = toArray;
		}
		#endregion
		
		#region properties_on_form

		public List<ImportedPageInPDF> ReturnedPagesList {
			get { return returnedPagesList; }
		}
		#endregion
		#region UI_events
		
		void button1_Click(object sender, EventArgs e)
		{
			sendpageback();
			Close();
			
		}
		
		/// <summary>
		/// Radio buttons in one group box are exclusive, so only one branch runs. Displayed numbers
		/// are one-based and each is stored minus one. A range uses the values, not list positions:
		/// from 3 to 5 gives i = 2, 3, 4, and every number between the ends is added even if the
		/// passed list skips some. Entries are appended, so a second call would duplicate them.
		/// </summary>
		void sendpageback ()
		{
			try{
				if(singleRadio.Checked)
				{
					//return value
					int ii = int.Parse(pagescombobox.SelectedValue.ToString());
					ReturnedPagesList.Add(new ImportedPageInPDF() { PageNumber = ii-1 });
				}
				if(rangeRadio.Checked)
				{
					//return range
					int from = int.Parse(fromCombo.SelectedItem.ToString());
					int to = int.Parse(toCombo.SelectedItem.ToString());
					
					for(int i = from - 1; i<to; i++)
					{
						ReturnedPagesList.Add(new ImportedPageInPDF() { PageNumber = i } );
					}
				}
				if(allRadio.Checked)
				{
					foreach(int i in PagesList)
					{
						ReturnedPagesList.Add(new ImportedPageInPDF() { PageNumber = i - 1 });
					}
				}
				
			}
			catch (Exception)
			{
				
				throw;
			}
			
			
		}
		
		
		#region events_to_sort_out_fields
		
		void fromCombo_Click(object sender, EventArgs e)
		{
			rangeRadio.Checked = true;
		}
		
		void toCombo_Click(object sender, EventArgs e)
		{
			rangeRadio.Checked = true;
		}
		
		void pagescombobox_Click(object sender, EventArgs e)
		{
			singleRadio.Checked = true;
		}
		#endregion
		
		void allRadio_CheckedChanged(object sender, EventArgs e)
		{
			
		}
		
		void fromCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			validateRangeValues();
		}
		
		/// <summary>
		/// Compares list positions, which follow value order only if the passed array is ascending.
		/// An index of -1, as happens during data binding, skips the check. When To comes before
		/// From it warns and moves To up to From; that assignment re-enters this method through
		/// toCombo's handler and then passes.
		/// </summary>
		void validateRangeValues()
		{
			try
			{
				if(toCombo.SelectedIndex >= 0 && fromCombo.SelectedIndex >= 0)
				{
					if (toCombo.SelectedIndex < fromCombo.SelectedIndex)
					{
						// The English sentence is itself the key looked up in the strings resource
						// table.
						MessageBox.Show(rm.GetString("Please check your selected values. The 'From' value must be lower than the 'To' value."));
						toCombo.SelectedIndex = fromCombo.SelectedIndex;
					}
				}
			}
			catch (ArgumentOutOfRangeException e)
			{
				Console.WriteLine(e.Message);
			}
			
		}
		
		void toCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			validateRangeValues();
		}
		#endregion
	}
}
