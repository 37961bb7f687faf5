/*
 * Declares the callbacks a single-instance enforcer receives, and a delegate that supplies such an
 * enforcer.
 */
using System.Windows.Forms;
using System;

namespace AltaNex.SingleInstancing
{
    public delegate ISingleInstanceEnforcer SingleInstanceEnforcerRetriever();

    public interface ISingleInstanceEnforcer
    {
        void OnNewInstanceCreated(EventArgs e);
        void OnMessageReceived(MessageEventArgs e);
    }
}
