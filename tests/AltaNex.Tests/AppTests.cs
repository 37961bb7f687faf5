using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AltaNex.BL;
using AltaNex.Properties;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// Starts the program in this process through its entry point, as mono AltaNex.exe does. The
    /// update check pings google.com and reads http://updates.example/version.txt: /etc/hosts points
    /// both here (see the README), and nothing answers on port 80 unless a test serves it.
    /// </summary>
    [Collection("ConstructionService")]
    public class AppTests
    {
        private static void Main(params string[] args)
        {
            typeof(App).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        /// <summary>
        /// Starts the program and gives the state its main window loads with, then closes it. The
        /// state is read on Load: once shown, Mono asks the window manager, and under Xvfb there is
        /// none to minimize the window.
        /// </summary>
        private static FormWindowState StartAndClose(params string[] args)
        {
            FormWindowState state = FormWindowState.Normal;
            bool loaded = false;
            // App.MainForm can be read once the tracker has built the window, before it is run.
            var watcher = new Thread(() => {
                while (true)
                {
                    try
                    {
                        AppManager.Instance.Application.MainForm.Load += (sender, e) => { state = ((Form)sender).WindowState; loaded = true; };
                        return;
                    }
                    catch (NullReferenceException)
                    {
                        Thread.Sleep(1);
                    }
                }
            });
            watcher.Start();
            MessageBoxes.While(() => Main(args), () => {
                Form form = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
                if (form == null)
                    return false;
                form.Close();
                return true;
            });
            Assert.True(loaded);
            return state;
        }

        [Fact]
        public void StartShowsTheMainWindowWithTheGermanDataColumns()
        {
            Assert.Equal(FormWindowState.Normal, StartAndClose());
            Assert.False(ServiceFactory.Current.Isitalian);
        }

        [Fact]
        public void AsStartsMinimizedAndItalianTakesTheItalianDataColumns()
        {
            Settings.Default.Language = "it";
            try
            {
                Assert.Equal(FormWindowState.Minimized, StartAndClose("x", "/as"));
                Assert.True(ServiceFactory.Current.Isitalian);
            }
            finally
            {
                Settings.Default.Language = "de";
                ServiceFactory.Current.setItalian(false);
            }
        }

        [Fact]
        public void AnotherPublishedReleaseIsAnnouncedAndDownloaded()
        {
            HttpListener listener = DownloadUpdateDialogTests.Serve(path =>
                Encoding.ASCII.GetBytes(path == "/version.txt" ? "9.9.9.9\n" : "setup"));
            try
            {
                string message = null;
                bool downloaded = false;
                MessageBoxes.While(() => message = MessageBoxes.Answer(DialogResult.OK, () => Main()), () => {
                    DownloadUpdateDialog dialog = Application.OpenForms.OfType<DownloadUpdateDialog>().FirstOrDefault();
                    if (dialog == null || !dialog.okSimpleButton.Enabled)
                        return false;
                    downloaded = true;
                    dialog.okSimpleButton.PerformClick();
                    return true;
                });
                Assert.Equal(Resources.UpdateAvailable, message);
                Assert.True(downloaded);
                Assert.Empty(Application.OpenForms.OfType<MainForm>());
            }
            finally
            {
                listener.Close();
            }
        }
    }
}
