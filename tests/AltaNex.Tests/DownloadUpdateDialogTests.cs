using System;
using System.Collections.Concurrent;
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
        /// Runs what the WebClient posts back on the test thread, as the program's form thread would.
        /// </summary>
        private class PostedCalls : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Calls = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Calls.Add(() => d(state));
            }
        }

        /// <summary>
        /// Shows the dialog while the site answers setup.exe with status and body, and returns the
        /// dialog once the download has ended.
        /// </summary>
        private static DownloadUpdateDialog Download(int status, byte[] body)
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
                        context.Response.StatusCode = context.Request.Url.AbsolutePath == "/setup.exe" ? status : 404;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            });
            SynchronizationContext previous = SynchronizationContext.Current;
            var posted = new PostedCalls();
            try
            {
                var dialog = new DownloadUpdateDialog();
                // Set after the dialog's controls exist: Mono's control constructor installs its own
                // context, which posts to the thread that first made one (another test's, maybe).
                SynchronizationContext.SetSynchronizationContext(posted);
                string waiting = dialog.Controls["statusLabel"].Text;
                dialog.Show();
                var clock = Stopwatch.StartNew();
                while (dialog.Controls["statusLabel"].Text == waiting && clock.Elapsed.TotalSeconds < 30)
                {
                    if (posted.Calls.TryTake(out Action call, 50))
                        call();
                    Application.DoEvents();
                }
                return dialog;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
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
