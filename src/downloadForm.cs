/*
 * Downloads the installer to the temp folder as soon as the form opens, showing progress in the
 * bar. On completion a cancel closes the form, an error retries until maxretry is reached, and
 * success starts the downloaded file and exits the application.
 */
namespace TicketNumerator
{
    using System;
    using System.IO;
    using System.ComponentModel; //getting 'asynccompleted'
    using System.Net;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Resources;

    public partial class downloadForm : Form
    {
        readonly WebClient myWebClient = new WebClient();
        readonly int maxretry = 2;
        readonly string pathToDownload = Path.Combine(Path.GetTempPath(), "TicketNumerator.exe");
        readonly ResourceManager rm = new ResourceManager("TicketNumerator.Resources.strings", typeof(downloadForm).Assembly);
        /// <summary>
        /// Counts retries after failed downloads; compared against maxretry, so with 2 the file is
        /// fetched at most three times.
        /// </summary>
        int retryCount = 0;

        public downloadForm()
        {
            InitializeComponent();
            myWebClient.DownloadProgressChanged += MyWebClient_DownloadProgressChanged;
            myWebClient.DownloadFileCompleted += MyWebClient_DownloadFileCompleted;
            downloadAndInstall();
        }

        public void downloadAndInstall()
        {
            // The file path is passed as the user state too, which the completion handler reads
            // back to know what to start.
            myWebClient.DownloadFileAsync(new Uri(Properties.Settings.Default.downloadAddress), pathToDownload, pathToDownload);
        }

        private void MyWebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                CleanUp();
                Close();
            }
            else if (e.Error != null)
            {
                if (retryCount < maxretry)
                {
                    retryCount++;
                    CleanUp();
                    downloadAndInstall();
                }
                else MessageBox.Show(rm.GetString("Sorry the download failed. Please try again later."), rm.GetString("Download Failed."), MessageBoxButtons.OK);
            }
            else
            {
                string UState = e.UserState.ToString();
                try
                {
                    // Process.Start opens the downloaded file; a Win32Exception, such as when it
                    // cannot be run, shows the failure message, and the application exits either
                    // way.
                    Process.Start(UState);
                }
                catch (Win32Exception)
                {
                    MessageBox.Show(rm.GetString("Sorry the download failed. Please try again later."), rm.GetString("Download Failed."), MessageBoxButtons.OK);
                }
                quietlyClose();
            }
        }

        private void quietlyClose()
        {
            // The quitWithoutSaving flag is set before Application.Exit so it is already true when
            // the open forms close.
            isClosing.quitWithoutSaving = true;
            Application.Exit();
        }

        private void MyWebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling makes the completion handler see Cancelled, which deletes the partial
            // file and closes the form.
            myWebClient.CancelAsync();
        }

        private void CleanUp()
        {
            try
            {
                File.Delete(pathToDownload);
            }
            catch (FileNotFoundException fe)
            {
                Console.WriteLine(fe.Message);
            }
            myWebClient.Dispose();
        }
    }
}
