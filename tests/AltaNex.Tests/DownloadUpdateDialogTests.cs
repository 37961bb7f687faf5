using System;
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
        /// Serves http://updates.example/ until closed: each path gets the body answer gives, or 404
        /// when it gives null.
        /// </summary>
        internal static HttpListener Serve(Func<string, byte[]> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://updates.example/");
            listener.Start();
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body = answer(context.Request.Url.AbsolutePath);
                        context.Response.StatusCode = body == null ? 404 : 200;
                        if (body != null)
                            context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            });
            return listener;
        }

        /// <summary>
        /// Shows the dialog while the site answers setup.exe with body (404 when null), and returns
        /// the dialog once the download has ended.
        /// </summary>
        private static DownloadUpdateDialog Download(byte[] body)
        {
            HttpListener listener = Serve(path => path == "/setup.exe" ? body : null);
            try
            {
                var dialog = new DownloadUpdateDialog();
                string waiting = dialog.Controls["statusLabel"].Text;
                MessageBoxes.While(() => dialog.ShowDialog(), () => {
                    if (dialog.Controls["statusLabel"].Text == waiting)
                        return false;
                    dialog.Close();
                    return true;
                });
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

            using (DownloadUpdateDialog dialog = Download(body))
            {
                Assert.True(dialog.okSimpleButton.Enabled);
                Assert.Contains(file, dialog.Controls["statusLabel"].Text);
                Assert.Equal(body, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void FailedDownloadShowsTheErrorAndKeepsOkDisabled()
        {
            using (DownloadUpdateDialog dialog = Download(null))
            {
                Assert.False(dialog.okSimpleButton.Enabled);
                Assert.Contains("404", dialog.Controls["statusLabel"].Text);
            }
        }
    }
}
