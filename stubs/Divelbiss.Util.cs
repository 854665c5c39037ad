// Stand-in for Divelbiss.Util from the maker's communications library: enum texts and struct marshalling.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Divelbiss.Util
{
    [AttributeUsage(AttributeTargets.Field)]
    public class StringValueAttribute : Attribute
    {
        public StringValueAttribute(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public static class StringEnum
    {
        /// <summary>The [StringValue] text of the member with this value, null where none.</summary>
        public static string GetStringValue(this Enum value)
        {
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                StringValueAttribute text = field.GetCustomAttribute<StringValueAttribute>();
                if (text != null && field.GetValue(null).Equals(value))
                    return text.Value;
            }
            return null;
        }

        /// <summary>The member whose [StringValue] text is the given text, null where none.</summary>
        public static object Parse(Type type, string stringValue)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                StringValueAttribute text = field.GetCustomAttribute<StringValueAttribute>();
                if (text != null && text.Value == stringValue)
                    return field.GetValue(null);
            }
            return null;
        }
    }

    public static class DivMarshal
    {
        public static byte[] ToByteArray(object structure)
        {
            byte[] bytes = new byte[Marshal.SizeOf(structure)];
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.StructureToPtr(structure, buffer, false);
                Marshal.Copy(buffer, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return bytes;
        }

        public static object FromByteArray(byte[] bytes, Type type)
        {
            if (bytes.Length < Marshal.SizeOf(type))
                throw new ArgumentException("Too few bytes for " + type.Name);
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, buffer, bytes.Length);
                return Marshal.PtrToStructure(buffer, type);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
