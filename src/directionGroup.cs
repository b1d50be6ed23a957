/*
 * Shows two radio buttons as one bindable bool, true for left-to-right flow and false for
 * right-to-left, writing the value back through the SelectedValue binding when the user switches.
 */
namespace TicketNumerator
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Resources;

    public partial class directionGroup : UserControl
    {
        bool selectedValue;

        public directionGroup()
        {
            InitializeComponent();
        }

        [Bindable(true)]
        public bool SelectedValue
        {
            get
            {
                return leftrightflowRadio.Checked == true;
            }

            set
            {
                selectedValue = value;
                // The two buttons share one container, so checking one clears the other and raises
                // the handlers below.
                if (selectedValue) leftrightflowRadio.Checked = true;
                else rightleftflowRadio.Checked = true;
            }
        }

        private void leftrightflowRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Only the newly checked button writes, so each switch sends one value to the source.
            if (this.DataBindings["SelectedValue"] == null || !leftrightflowRadio.Checked) return;
            this.DataBindings["SelectedValue"].WriteValue();
        }

        private void rightleftflowRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] == null || !rightleftflowRadio.Checked) return;
            this.DataBindings["SelectedValue"].WriteValue();
        }
    }
}
