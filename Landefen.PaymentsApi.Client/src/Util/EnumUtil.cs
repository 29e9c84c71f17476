/*
 * Maps enum members to and from strings, using a member's DescriptionAttribute text when it has
 * one and otherwise its field name, so a string from ToValue parses back through GetEnumFromValue.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Landefen.PaymentsApi.Client.Exceptions;

namespace Landefen.PaymentsApi.Client.Util
{
    public static class EnumUtil
    {
      

        /// <summary>
        /// Gets the Enum value by the given string description
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public static T GetEnumFromValue<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                var descriptionAttribute = Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) as DescriptionAttribute;
                // A member that has a description is matched only by that text, never by its name.
                if (descriptionAttribute != null)
                {
                    // Exact, case-sensitive comparison; the first matching field in declaration
                    // order wins.
                    if (descriptionAttribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            // When no member matches, the method throws rather than returning a default value.
            string msg = "No Enum Found with given Description : " + description;
            throw new LandefenApiException(msg, null);
        }
     
        public static string ToValue(this Enum value)
        {
            if (value == null) return null;
            // Get the Description attribute value for the enum value
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            // Only the first DescriptionAttribute is used; a member without one returns its plain
            // name.
            return attributes != null && attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        public static T[] GetEnumValues<T>()
        {
            // Enum.GetValues throws ArgumentException when T is not an enum.
            return (T[])Enum.GetValues(typeof(T));
        }
      
    }
}
