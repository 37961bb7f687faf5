/*
 * Checks single-instance tracking over a named channel. The first tracker for a name becomes the
 * first instance and keeps the enforcer its retriever returns, and later trackers or later runs of
 * the program report to it through that enforcer. ScratchEnforcer records those calls under a
 * lock, because they arrive on other threads. A second run with arguments passes them as one
 * message, one without arguments only counts as a new instance, and disposing the first tracker
 * frees the name while later messages to it fail.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using AltaNex.SingleInstancing;
using Xunit;

namespace AltaNex.Tests
{
    /// <summary>
    /// Stands for the main window in the first instance; remoting calls it on its own threads.
    /// </summary>
    public class ScratchEnforcer : MarshalByRefObject, ISingleInstanceEnforcer
    {
        public int NewInstances;
        public List<object> Messages = new List<object>();

        public void OnNewInstanceCreated(EventArgs e)
        {
            // Locked because calls arrive on remoting threads while the test reads the fields.
            lock (this) NewInstances++;
        }

        public void OnMessageReceived(MessageEventArgs e)
        {
            lock (this) Messages.Add(e.Message);
        }
    }

    public class SingleInstanceTests
    {
        private static SingleInstanceEnforcerRetriever NotAsked
        {
            // Retriever for trackers that must not become first: it throws if called, so a later
            // tracker asking for an enforcer fails the test.
            get { return () => throw new InvalidOperationException("A later instance asked for an enforcer."); }
        }

        /// <summary>
        /// Runs AltaNex.exe from this output folder as a second instance, as a user would.
        /// </summary>
        private static void StartSecondInstance(string args)
        {
            // Runs the program under mono and waits up to 30 seconds, killing it if still running,
            // then requires it to have ended with exit code 0.
            using (Process process = Process.Start(new ProcessStartInfo("mono", "AltaNex.exe " + args) { UseShellExecute = false }))
            {
                bool ended = process.WaitForExit(30000);
                if (!ended)
                    process.Kill();
                Assert.True(ended);
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void SecondStartWithArgumentsHandsThemToTheFirstAndEnds()
        {
            var enforcer = new ScratchEnforcer();
            using (var first = new SingleInstanceTracker("SingleInstance143BZ", () => enforcer))
            {
                StartSecondInstance("a /x");

                // Both arguments arrive together as one message, split as on the command line.
                Assert.Equal(new[] { "a", "/x" }, Assert.Single(enforcer.Messages));
            }
        }

        [Fact]
        public void SecondStartWithoutArgumentsEndsAndTellsTheFirst()
        {
            var enforcer = new ScratchEnforcer();
            using (var first = new SingleInstanceTracker("SingleInstance143BZ", () => enforcer))
            {
                StartSecondInstance("");

                // Without arguments the first instance is told of the new start and gets no
                // message.
                Assert.Equal(1, enforcer.NewInstances);
                Assert.Empty(enforcer.Messages);
            }
        }

        [Fact]
        public void OnlyTheTrackerHoldingTheChannelIsFirstUntilItIsDisposed()
        {
            var enforcer = new ScratchEnforcer();
            using (var first = new SingleInstanceTracker("AltaNexTestsTracker", () => enforcer))
            {
                Assert.True(first.IsFirstInstance);
                Assert.Same(enforcer, first.Enforcer);
                using (var second = new SingleInstanceTracker("AltaNexTestsTracker", NotAsked))
                {
                    Assert.False(second.IsFirstInstance);
                    // Creating the second tracker alone notifies the first once.
                    Assert.Equal(1, enforcer.NewInstances);
                    second.SendMessageToFirstInstance("hello");
                }
                Assert.Equal(new object[] { "hello" }, enforcer.Messages);
            }
            // Once the first tracker is disposed, the name can be taken again.
            using (var again = new SingleInstanceTracker("AltaNexTestsTracker", () => new ScratchEnforcer()))
                Assert.True(again.IsFirstInstance);
        }

        [Fact]
        public void MessageToAnEndedFirstInstanceThrowsWithItsCause()
        {
            var first = new SingleInstanceTracker("AltaNexTestsEnded", () => new ScratchEnforcer());
            using (var second = new SingleInstanceTracker("AltaNexTestsEnded", NotAsked))
            {
                // Disposing the first tracker before sending makes the message fail, with the
                // underlying cause kept as the inner exception.
                first.Dispose();

                var ex = Assert.Throws<SingleInstancingException>(() => second.SendMessageToFirstInstance("late"));
                Assert.NotNull(ex.InnerException);
            }
        }

        [Fact]
        public void BringToFrontMessageIsARegisteredIdStableForItsString()
        {
            // Registered window message IDs lie between 0xC000 and 0xFFFF; the same string always
            // registers to the same ID and a different string to another.
            Assert.InRange(App.BringToFrontMessage, 0xC000u, 0xFFFFu);
            Assert.Equal(App.BringToFrontMessage, WinAPI.RegisterWindowMessage("AltaNexBringToFront"));
            Assert.NotEqual(App.BringToFrontMessage, WinAPI.RegisterWindowMessage("AltaNexOther"));
        }
    }
}
