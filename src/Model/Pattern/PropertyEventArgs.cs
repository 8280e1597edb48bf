/*
 * Event data holding a property's previous and new value plus an optional name. The connectivity
 * and session managers use it for their state-change events. Values are set only in the
 * constructors.
 */
using System;

namespace Model.Pattern
{
    public class PropertyEventArgs<T> : EventArgs
    {
        public PropertyEventArgs(T oldValue, T newValue)
        {
            _oldValue = oldValue;
            _newValue = newValue;
            // Without a name, Name is an empty string, not null.
            _name     = "";
        }

        public PropertyEventArgs(string name, T oldValue, T newValue)
        {
            _oldValue = oldValue;
            _newValue = newValue;
            _name     = name;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public T OldValue
        {
            get
            {
                return _oldValue;
            }
        }

        public T NewValue
        {
            get
            {
                return _newValue;
            }
        }

        private T _oldValue;
        private T _newValue;
        private string _name;
    }
}
