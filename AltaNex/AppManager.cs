/*
 * Holds one process-wide reference to the running IApp, reachable through
 * AppManager.Instance.Application. The App singleton's constructor registers itself by calling
 * Initialize.
 */
namespace AltaNex
{
    public class AppManager
    {
        #region static fields

        private static AppManager instance = new AppManager();

        #endregion

        private IApp application;


        private AppManager() { }

        #region static properties

        public static AppManager Instance
        {
            get
            {
                return instance;
            }
        }

        public IApp Application
        {
            get
            {
                return application;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// This method intialize the application instance.
        /// </summary>
        public void Initialize(IApp app)
        {
            // A later call replaces the earlier value. Application returns null until this has
            // run.
            application = app;
        }

        #endregion
    }
}
