/*
 * Fills an about dialog from the executing assembly's metadata. The constructor first builds the
 * designer controls, then reads each assembly attribute through the accessor properties and writes
 * it into the caption, the labels and the description box. Each accessor asks
 * Assembly.GetExecutingAssembly for one attribute type, ignoring inherited ones, and uses only the
 * first match. A missing attribute gives an empty string, except the title, which falls back to
 * the file name. The OK button closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TicketNumerator
{
    partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            // InitializeComponent must run first, because the labels and text box it creates are
            // null until then and the assignments below would throw.
            InitializeComponent();
            // With a title of Numerator the caption reads "About Numerator".
            this.Text = String.Format("About {0}", AssemblyTitle);
            this.labelProductName.Text = AssemblyProduct;
            this.labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            this.labelCopyright.Text = AssemblyCopyright;
            this.labelCompanyName.Text = AssemblyCompany;
            this.textBoxDescription.Text = AssemblyDescription;
        }
        #region Assembly Attribute Accessors

        public string AssemblyTitle
        {
            get
            {
                // An attribute whose Title is an empty string falls through to the file-name
                // fallback, the same as a missing attribute.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI, and GetFileNameWithoutExtension takes its last segment
                // without the extension.
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string AssemblyDescription
        {
            get
            {
                // Unlike the title, an empty Description is returned as it is, with no fallback.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        private void okButton_Click(object sender, System.EventArgs e)
        {
            Console.WriteLine("Cl");
            // The button's DialogResult is Cancel and it is also the AcceptButton, so Enter and
            // clicking both end the dialog.
            this.Close();
        }

        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
