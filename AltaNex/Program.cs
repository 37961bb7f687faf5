using System;
using AltaNex.BL;

namespace AltaNex
{
    static class Program
    {
        /// <summary>
        /// The data layer labels and sorts by the Italian columns only when the Language setting is "it".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ServiceFactory.Current.setItalian(Properties.Settings.Default.Language == "it");
            App.Instance.Start(args);
        }
    }
}
