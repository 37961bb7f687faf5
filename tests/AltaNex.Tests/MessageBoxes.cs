using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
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
        /// Takes what is posted to it, to run on the timer below.
        /// </summary>
        private class PostedCalls : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Calls = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Calls.Enqueue(() => d(state));
            }
        }

        /// <summary>
        /// Runs act while a timer calls step every 50 ms until step returns true. What the program
        /// posts to its thread's context (a WebClient's events) runs on the timer too: Mono's own
        /// context posts to the thread that made the first control, which may be another test's.
        /// </summary>
        internal static void While(Action act, Func<bool> step)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            var posted = new PostedCalls();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(posted);
            try
            {
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += delegate {
                        Action call;
                        while (posted.Calls.TryDequeue(out call))
                            call();
                        if (step())
                            timer.Stop();
                    };
                    timer.Start();
                    act();
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
                WindowsFormsSynchronizationContext.AutoInstall = true;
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
