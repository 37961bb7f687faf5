using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// The update site is served by an HttpListener here: /etc/hosts must point updates.example at
    /// 127.0.0.1 and port 80 must be free (see the README).
    /// </summary>
    public class DownloadUpdateDialogTests
    {
        /// <summary>
        /// Shows the dialog while the site answers setup.exe requests with status and body, and
        /// returns the dialog once the download has ended.
        /// </summary>
        private static DownloadUpdateDialog Download(int status, byte[] body)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://updates.example/");
            listener.Start();
            listener.BeginGetContext(result =>
            {
                HttpListenerContext context = listener.EndGetContext(result);
                context.Response.StatusCode = context.Request.Url.AbsolutePath == "/setup.exe" ? status : 404;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }, null);
            try
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                var dialog = new DownloadUpdateDialog();
                string waiting = dialog.Controls["statusLabel"].Text;
                dialog.Show();
                var clock = Stopwatch.StartNew();
                while (dialog.Controls["statusLabel"].Text == waiting && clock.Elapsed.TotalSeconds < 30)
                    Application.DoEvents();
                return dialog;
            }
            finally
            {
                listener.Close();
            }
        }

        [Fact]
        public void DownloadsTheInstallerIntoTheTempFolderAndEnablesOk()
        {
            string file = Path.Combine(Path.GetTempPath(), "setup.exe");
            File.Delete(file);
            var body = new byte[200000];
            new Random(5).NextBytes(body);

            using (DownloadUpdateDialog dialog = Download(200, body))
            {
                Assert.True(dialog.okSimpleButton.Enabled);
                Assert.Contains(file, dialog.Controls["statusLabel"].Text);
                Assert.Equal(body, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void FailedDownloadShowsTheErrorAndKeepsOkDisabled()
        {
            using (DownloadUpdateDialog dialog = Download(404, new byte[0]))
            {
                Assert.False(dialog.okSimpleButton.Enabled);
                Assert.Contains("404", dialog.Controls["statusLabel"].Text);
            }
        }
    }
}
