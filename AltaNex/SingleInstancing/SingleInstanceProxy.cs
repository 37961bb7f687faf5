/*
 * Holds an ISingleInstanceEnforcer inside a MarshalByRefObject, so remoting clients reach the
 * enforcer by reference rather than by copy.
 */
using System;

namespace AltaNex.SingleInstancing
{
    internal class SingleInstanceProxy : MarshalByRefObject
    {
        private ISingleInstanceEnforcer enforcer;

        public SingleInstanceProxy(ISingleInstanceEnforcer enforcer)
        {
            if (enforcer == null)
            {
                throw new ArgumentNullException("enforcer", "enforcer cannot be null.");
            }

            this.enforcer = enforcer;
        }

        public ISingleInstanceEnforcer Enforcer
        {
            get { return this.enforcer; }
        }

        /// <summary>
        /// Returning null gives the object an infinite remoting lease, so the proxy is not
        /// disconnected after a period of inactivity.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
