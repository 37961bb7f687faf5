using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AltaNex.Tests
{
    /// <summary>
    /// Drives what the program shows modally (message boxes, dialogs, the main window's loop) from
    /// a timer on the test's own thread.
    /// </summary>
    internal static class MessageBoxes
    {
        /// <summary>
        /// Runs act while a timer calls step every 50 ms until step returns true.
        /// </summary>
        internal static void While(Action act, Func<bool> step)
        {
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate { if (step()) timer.Stop(); };
                timer.Start();
                act();
            }
        }

        /// <summary>
        /// Runs act, answers each message box it shows with answer and gives the last box's text, or
        /// null. Mono's message box keeps its text in msgbox_text.
        /// </summary>
        internal static string Answer(DialogResult answer, Action act)
        {
            string message = null;
            While(act, () => {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) {
                    message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.DialogResult = answer;
                }
                return false;
            });
            return message;
        }
    }
}
