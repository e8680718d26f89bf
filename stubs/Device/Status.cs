// Stand-in for the device SDK's Microsoft.WindowsMobile.Status. The shell is not rebuilt:
// Publish plays it, setting a property's value and raising Changed on every watcher.
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsMobile.Status
{
    /// <summary>
    /// Holds only the one property the program watches; the SDK's SystemProperty has many more
    /// members.
    /// </summary>
    public enum SystemProperty
    {
        ShellWindowActivated
    }

    public class ChangeEventArgs : EventArgs
    {
        private object m_objNewValue;

        public ChangeEventArgs(object newValue)
        {
            m_objNewValue = newValue;
        }

        public object NewValue
        {
            get { return m_objNewValue; }
        }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs args);

    public class SystemState
    {
        private static List<SystemState> s_lstWatchers = new List<SystemState>();
        private SystemProperty m_nProperty;

        public event ChangeEventHandler Changed;

        public SystemState(SystemProperty property)
        {
            m_nProperty = property;
            lock (s_lstWatchers)
            {
                s_lstWatchers.Add(this);
            }
        }

        public SystemProperty Property
        {
            get { return m_nProperty; }
        }

        public static void Publish(SystemProperty property, object newValue)
        {
            List<SystemState> lstWatchers;
            lock (s_lstWatchers)
            {
                lstWatchers = new List<SystemState>(s_lstWatchers);
            }
            foreach (SystemState state in lstWatchers)
            {
                if (state.m_nProperty == property && state.Changed != null)
                    state.Changed(state, new ChangeEventArgs(newValue));
            }
        }
    }
}
