using System;
using System.Windows.Forms;

namespace TicketNumerator
{
    public partial class Form1 : Form
    {
        engine job = new engine();

        public Form1()
        {
            InitializeComponent();
            redraw();
        }

        private void redraw()
        {
            picture.Image = job.drawBitmap(picture, job.frontMasterPage, job.Ticket.arrayofstamps);
        }
    }
}
