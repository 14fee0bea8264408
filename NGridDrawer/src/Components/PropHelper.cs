/*
 * Copies public property values between two objects of the same type through reflection, either
 * one named property or every writable one, and checks whether an object exposes a named property.
 */
using System;
using System.Reflection;

namespace NGridDrawer.Components
{
    public static class PropHelper
    {
        public static void CopyProperty<T>(T source, T target, string propertyName)
        {

            // The property is looked up on the compile-time type T, and a missing name or a
            // missing public setter makes the call do nothing.
            PropertyInfo prop = typeof (T).GetProperty(propertyName);
            if (prop == null|| prop.GetSetMethod() == null) return;
            
            object value = prop.GetValue(source, null);
            prop.SetValue(target, value, null);
        }

        public static void MovePropertiesTo<T>(T source, T target)
        {
            // Objects equal by Equals need no copying.
            if (source.Equals(target)) return;

            PropertyInfo[] properties = typeof (T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < properties.Length; i++)
            {
                PropertyInfo prop = properties[i];
                if (prop.GetSetMethod() == null) continue;

                object value = prop.GetValue(source, null);
                prop.SetValue(target, value, null);
            }
        }

        public static bool ContainsProp<T>(T obj, string propertyName)
        {
            // Checks the runtime type, unlike the copy methods.
            return obj.GetType().GetProperty(propertyName) != null;
        }
    }
}
