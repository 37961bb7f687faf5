using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using AltaNex.Properties;

namespace AltaNex
{
    /// <summary>
    /// Downloads the new release's installer from the update site into the user's temp folder,
    /// then enables OK and tells where the file is. A failed download shows its error instead.
    /// </summary>
    public partial class DownloadUpdateDialog : BaseDialog
    {
        /// <summary>
        /// The installer sits beside the version.txt that SecurityComponent.GetLastRelease reads.
        /// </summary>
        private const string SetupUrl = "http://updates.example/setup.exe";

        private readonly string setupFile = Path.Combine(Path.GetTempPath(), "setup.exe");

        private readonly WebClient webClient = new WebClient();

        public DownloadUpdateDialog() : base(true)
        {
            InitializeComponent();
            SetupLanguage();
            OkButtonEnabled = false;
        }

        private void SetupLanguage()
        {
            // The designer text is Italian, so the resource text is used only for other languages.
            if (Settings.Default.Language != "it") {
                statusLabel.Text = Resources.pleasewait;
            }
        }

        private void DownloadUpdateDialog_Load(object sender, EventArgs e)
        {
            // Started here, so the WebClient events come back on this form's thread.
            webClient.DownloadProgressChanged += (s, args) => progressBar.Value = args.ProgressPercentage;
            webClient.DownloadFileCompleted += WebClient_DownloadFileCompleted;
            webClient.DownloadFileAsync(new Uri(SetupUrl), setupFile);
        }

        private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;
            if (e.Error != null) {
                statusLabel.Text = e.Error.Message;
                return;
            }
            progressBar.Value = progressBar.Maximum;
            statusLabel.Text = "Aggiornamento scaricato in " + setupFile;
            OkButtonEnabled = true;
        }

        private void DownloadUpdateDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            webClient.CancelAsync();
        }
    }
}
