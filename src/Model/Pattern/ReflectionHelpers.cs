/*
 * Reads and writes a named public property of an object at run time, whatever the Field in the
 * method names suggests.
 */
using System;

using Model.Logging;

using System.Reflection;

namespace Model.Pattern
{
    public static class ReflectionHelpers
    {
        public static void SetField(object target, string name, object value)
        {
            Type t = target.GetType();
            PropertyInfo info = t.GetProperty(name);
            if (info != null)
            {
                info.SetValue(target, value);
            }
            else 
            {
                // A missing property is only logged: the assignment is skipped and no exception is
                // thrown.
                Logger.Error(string.Format("Invalid field {0} of {1}", name, target));
            }
        }

        public static object GetField(object target, string name)
        {
            Type t = target.GetType();
            PropertyInfo info = t.GetProperty(name);
            // A null here cannot be told apart from a property whose value is null.
            if (info == null) return null;
            return info.GetValue(target);
        } 
    }
}
