/*
 * Shows three radio buttons as one bindable integer: 1 collated, 2 multiple sets, 3 uncollated.
 * The getter reads the checked button, the setter checks the matching one, and each button's
 * handler writes the value back through the SelectedValue binding.
 */
namespace TicketNumerator
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Resources;

    public partial class collationGroup : UserControl
    {
        int selectedValue;

        public collationGroup()
        {
            InitializeComponent();
        }

        [Bindable(true)]
        public int SelectedValue
        {
            get
            {
                // With no button checked the getter falls back to 1.
                if (collatedsetRadio.Checked == true) return 1;
                else if (multiplesetsRadio.Checked == true) return 2;
                else return (uncollatedsetRadio.Checked == true) ? 3 : 1;
            }

            set
            {
                selectedValue = value;
                // Values outside 1 to 3 leave the selection unchanged.
                if (selectedValue == 1) collatedsetRadio.Checked = true;
                else if (selectedValue == 2) multiplesetsRadio.Checked = true;
                else if (selectedValue == 3) uncollatedsetRadio.Checked = true;
            }
        }

        private void multiplesetsRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Both the cleared and the newly checked button raise this event; the Checked test
            // lets only the new choice write, and the null test skips use without a binding.
            if (this.DataBindings["SelectedValue"] == null || !multiplesetsRadio.Checked) return;
            this.DataBindings["SelectedValue"].WriteValue();
        }

        private void collatedsetRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] == null || !collatedsetRadio.Checked) return;
            this.DataBindings["SelectedValue"].WriteValue();
        }

        private void uncollatedsetRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DataBindings["SelectedValue"] == null || !uncollatedsetRadio.Checked) return;
            this.DataBindings["SelectedValue"].WriteValue();
        }
    }
}
