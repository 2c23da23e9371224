/*
 * Gives Type extensions that classify numeric, string, date, boolean and class types, with
 * nullable wrappers counted as their underlying type. It also has reflection helpers.
 * GetPropertyPath turns a dotted path into a chain of PropertyInfo, and GetPropertyPathValue then
 * walks an object along that chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using shared;
using templates;

namespace shared
{
    using System.Reflection;

    public static class XType
    {
        /// <summary>
        /// Holds the built-in integer and floating types only; char and enums are not included.
        /// </summary>
        static HashSet<Type> numericTypes = new HashSet<Type>
        {
            typeof(byte), typeof(sbyte),
            typeof(ushort), typeof(uint), typeof(ulong),
            typeof(short), typeof(int), typeof(long),
            typeof(decimal), typeof(double), typeof(float)
        };

        public static bool IsNumeric(this Type type)
        {
            // Nullable.GetUnderlyingType returns null for a non-nullable type, and Contains(null)
            // is simply false, so int and int? both match while string does not.
            return numericTypes.Contains(type) || numericTypes.Contains(Nullable.GetUnderlyingType(type));
        }

        public static bool IsString(this Type type)
        {
            return type == typeof(String);
        }

        public static bool IsDateTime(this Type type)
        {
            return type == typeof(DateTime) || Nullable.GetUnderlyingType(type) == typeof(DateTime);
        }

        public static bool IsBoolean(this Type type)
        {
            return type == typeof(bool) || Nullable.GetUnderlyingType(type) == typeof(bool);
        }

        public static bool IsDomainClass(this Type type)
        {
            // Matches every reference type except string, including arrays and interfaces.
            // Nullable structs are value types, so they never match.
            return !type.IsValueType && type != typeof(string) && !type.IsEnum;
        }

        /// <summary>
        /// Получить путь до атрибута
        /// </summary>
        public static List<PropertyInfo> GetPropertyPath(this object value, string path)
        {
            return GetPropertyPath(value.GetType(), path);
        }

        /// <summary>
        /// Получить путь до атрибута
        /// </summary>
        public static List<PropertyInfo> GetPropertyPath(this Type type, string path)
        {
            var list = new List<PropertyInfo>();
            // Each segment is looked up on the declared type of the previous one. For example,
            // "Currency.PaySystem" finds Currency first, then PaySystem on Currency's property
            // type. An unknown segment leaves prop null, and the next line then throws.
            foreach (var subpath in path.Split('.'))
            {
                var prop = type.GetProperty(subpath);
                type = prop.PropertyType;
                list.Add(prop);
            }
            return list;
        }

        /// <summary>
        /// Получить основанный на свойстве объект или его атрибут (простой тип)
        /// </summary>
        public static object GetPropertyPathValue(this object value, List<PropertyInfo> properties)
        {
            // Stops and returns null at the first null along the path. An empty list returns the
            // starting object.
            foreach (var propertyInfo in properties)
            {
                if (value == null)
                    return null;
                value = propertyInfo.GetValue(value);
            }
            return value;
        }
    }

}
