using System;
using System.Windows.Forms;
using AltaNex.SingleInstancing;
using System.Reflection;
using AltaNex.BL;

namespace AltaNex
{
    /// <summary>
    /// Singleton of the designated main form. It is said be designated because it has two roles:
    /// 1) It implements ISingleInstanceEnforcer, and therefore enforces single instancing
    /// 2) It acts as the Singleton for the main application form.
    /// Singleton reference: http://msdn.microsoft.com/library/en-us/dnpatterns/html/ImpSing.asp
    /// </summary>
    [Serializable]
    public class App : IApp, IDisposable
    {

        #region Static Properties

        /// <summary>
        /// Self reference to the singleton instance. 
        /// </summary>
        private static App instance = new App();

        public static App Instance => instance;

        #endregion

        #region Static Fields

        /// <summary>
        /// Message the system uses to activate an instance already running
        /// </summary>
        public static uint BringToFrontMessage;

        #endregion        

        private SingleInstanceTracker tracker;

        private bool disposed;
        
        private string[] arguments = new string[] { };
      
        /// <summary>
        /// Runs once, when the static instance is created, so AppManager holds this App and the
        /// message id is set before Start. RegisterWindowMessage returns the same id in every
        /// process for the same string, which lets a second copy's broadcast be recognised.
        /// </summary>
        private App()
        {
            AppManager.Instance.Initialize(this);
            BringToFrontMessage = WinAPI.RegisterWindowMessage("AltaNexBringToFront");
            
        }

        #region IApp Members       

        public Form MainForm
        {
            get
            {
                // Works only after Start has created the tracker. The enforcer is the MainForm
                // built by GetSingleInstanceEnforcer.
                return (MainForm)tracker.Enforcer;
            }
        }
        #endregion

        #region ISingleInstanceEnforcer Members      


        private ISingleInstanceEnforcer GetSingleInstanceEnforcer()
        {
            return new MainForm(arguments);
        }

        #endregion

        #region public methods

        public void Start(string[] args)
        {
            // Must be set before the tracker is created, since the enforcer callback builds
            // MainForm from arguments.
            arguments = args;

            // Both calls must come before any form or control is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Every copy must use this same name for the copies to detect one another.
                tracker = new SingleInstanceTracker("SingleInstance143BZ", new SingleInstanceEnforcerRetriever(GetSingleInstanceEnforcer));
                // This is the first instance, so perform your startup code.
                if (tracker.IsFirstInstance)
                {
                    String release = ServiceFactory.Current.SecurityService.GetLastRelease();
                    if (ServiceFactory.Current.SecurityService.checkinternetconnectivity() && (release != "Error") &&
                        (Assembly.GetExecutingAssembly().GetName().Version.ToString() != release.Replace("\n","")))
                    {
                        UITools.ShowInformationMessage(Properties.Resources.UpdateAvailable);
                        var form = new DownloadUpdateDialog();
                        form.ShowDialog();
                    }
                    else
                    {
                        // For more information see: http://msdn2.microsoft.com/library/aa480727.aspx
                        MainForm fr = (MainForm)tracker.Enforcer;
                        
                        // "/as" anywhere in the arguments starts the window minimized.
                        if (Array.IndexOf(args, "/as") >= 0)
                        {
                            fr.WindowState = FormWindowState.Minimized;
                        }
                        // The arguments are delivered on Load, once the form exists.
                        fr.Load += (sender, e) =>
                        {
                            if (args.Length > 0)
                                fr.OnMessageReceived(new MessageEventArgs(args));
                        };

                        fr.FormClosing += new FormClosingEventHandler((sender, e) =>
                        {
                        });

                        // Blocks until the main form closes. The tracker is disposed in finally
                        // only after that.
                        Application.Run(fr);
                    }
                }
                else
                {
                    if (args.Length > 0)
                    {
                        // This is NOT the first instance, therefore we want to notify the  
                        // first instance of any command line parameters.
                        // When a command line parameter is passed, the first instance will get a messages sent.
                        tracker.SendMessageToFirstInstance(args);
                    }
                    else
                    {
                        // If no command line arguments, then a message will be broadcast, so we want
                        // to pull the instance that is currently running to the foreground.
                        // Posted to every top-level window. Only a window that handles
                        // BringToFrontMessage reacts.
                        WinAPI.PostMessage((IntPtr)WinAPI.HWND_BROADCAST, BringToFrontMessage, IntPtr.Zero, IntPtr.Zero);
                    }
                }
            }
            // Something bad happened when trying to put up the single-instance enforcing,
            // therefore, let the user know ASAP.
            catch (SingleInstancingException ex)
            {
                MessageBox.Show("Could not create a SingleInstanceTracker object:\n" + ex.Message +
                    "\nApplication will now terminate.\n" + ex.InnerException.ToString());
            }
            finally
            {
                if (tracker != null)
                    tracker.Dispose();
            }
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Anything disposable goes here
        }

        #endregion
    }
}
