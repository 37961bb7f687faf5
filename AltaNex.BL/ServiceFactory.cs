/*
 * Provides one shared factory that lazily creates and caches a security service and a construction
 * service on first request, returning the same instance on later reads. It also stores an Italian
 * flag: setItalian writes it and Isitalian reads it back.
 */
using System;

namespace AltaNex.BL
{
    public class ServiceFactory
    {
        private ISecurity _security;
        private IConstruction _construction;
        /// <summary>
        /// Set only by the Current getter on its first read.
        /// </summary>
        private static ServiceFactory _current;
        private Boolean italian;

        /// <summary>
        /// Until this is called, Isitalian returns false, the default for the field.
        /// </summary>
        public void setItalian(bool italian)
        {
            this.italian = italian;
        }
        public static ServiceFactory Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new ServiceFactory();
                }
                return _current;
            }
        }

        public ISecurity SecurityService
        {
            get
            {
                if (_security == null)
                {
                    _security = new SecurityComponent();
                }
                return _security;
            }
        }

        public IConstruction ConstructionService
        {
            get
            {
                if (_construction == null)
                {
                    _construction = new ConstructionComponent();
                }
                return _construction;
            }
        }

        public bool Isitalian
        {
            get
            {
                return italian;
            }
        }
    }
}
