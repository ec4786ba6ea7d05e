/*
 * Maps a data reader's current row onto objects: ToObject matches each column to a public instance
 * property by name, ignoring case, and passes the value through CheckType to fit the property
 * type. The reader must already be positioned on a row by Read before either method is called.
 */
using System;
using System.Reflection;
using System.Data;
using System.Data.Common;

namespace PRIRATIX.CodeGenerate.DBCore
{
    public static class DbDataReaderExtensions
    {
        /// <summary>
        /// 加载reader中指定列到fieldname中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public static T GetFieldValue<T>(this DbDataReader reader, string fieldname)
        {
            // GetOrdinal throws IndexOutOfRangeException when no column has this name.
            int index = reader.GetOrdinal(fieldname);
            return reader.GetFieldValue<T>(index);
        }

        /// <summary>
        /// 加载reader到T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader"></param>
        /// <returns></returns>
        public static T ToObject<T>(this DbDataReader reader)
            where T : new()
        {
            BindingFlags flag = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;
            Type t = typeof(T);
            T entity = new T();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                // Columns without a matching property are skipped, and properties without a column
                // keep their default values.
                var prop = t.GetProperty(name, flag);
                if (prop != null)
                    prop.SetValue(entity, CheckType(reader[i], prop.PropertyType), null);
            }

            return entity;
        }

        private static object CheckType(object value, Type conversionType)
        {
            // SQL NULL arrives as DBNull: a value-type or Nullable<T> property keeps its default.
            if (value is DBNull && conversionType.IsValueType)
                return null;
            // For a Nullable<T> property the underlying type is used, so an int? property receives
            // Convert.ChangeType(value, typeof(int)).
            if (conversionType.IsGenericType && conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {
                if (value == null)
                    return null;

                System.ComponentModel.NullableConverter nullableConverter
                = new System.ComponentModel.NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }

            return Convert.ChangeType(value, conversionType);
        }
    }
}
