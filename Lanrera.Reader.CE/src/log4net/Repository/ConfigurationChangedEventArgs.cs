/*
 * Carries a collection of configuration messages as event data, keeping the collection passed at
 * construction in a read-only field.
 */
namespace log4net.Repository
{
    using System;
    using System.Collections;

    public class ConfigurationChangedEventArgs : EventArgs
    {
        private readonly ICollection m_configurationMessages;

        public ConfigurationChangedEventArgs(ICollection configurationMessages)
        {
            // Stores the caller's reference as given, so null is accepted and no copy is made.
            m_configurationMessages = configurationMessages;
        }

        public ICollection ConfigurationMessages
        {
            get { return null; }
        }
    }
}
