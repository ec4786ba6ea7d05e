/*
 * Provides a builder for named command parameters and a SQL Server shortcut over DatabaseFactory.
 * ParametersProvide collects UserParameter entries in the order they are added and exposes them as
 * a sequence. DatabaseFactoryEx fixes the provider name to System.Data.SqlClient, so callers pass
 * only a connection string.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace PRIRATIX.CodeGenerate
{
    public class ParametersProvide
    {
        /// <summary>
        /// Names are not checked for duplicates, so adding the same name twice keeps both entries.
        /// </summary>
        List<UserParameter> lst;
        public static ParametersProvide New()
        {
            return new ParametersProvide();
        }
        public ParametersProvide()
        {
            lst = new List<UserParameter>();
        }
        /// <summary>
        /// AsEnumerable returns the same list typed as a sequence, not a copy. Entries added later
        /// therefore appear through a sequence obtained earlier.
        /// </summary>
        public IEnumerable<UserParameter> Parameters { get => lst.AsEnumerable(); }
        /// <summary>
        /// 添加SQL命令参数
        /// </summary>
        /// <param name="ParameterName">字段名称</param>
        /// <param name="Value">字段值</param>
        public void AddParameter(string ParameterName, object Value)
        {
            lst.Add(new UserParameter(ParameterName, Value));
        }
        /// <summary>
        /// 添加SQL命令参数
        /// </summary>
        /// <param name="ParameterName">字段名称</param>
        /// <param name="Size">字段长度</param>
        /// <param name="Value">字段值</param>
        public void AddParameter(string ParameterName, int Size, object Value)
        {
            lst.Add(new UserParameter(ParameterName, Value, Size));
        }
    }
    public class UserParameter
    {
        /// <summary>
        /// 参数名称
        /// </summary>
        public string _ParameterName { get; set; }
        /// <summary>
        /// 参数值
        /// </summary>
        public object _Value { get; set; }
        /// <summary>
        /// 参数长度
        /// </summary>
        public int _Size { get; set; }
        /// <summary>
        /// 创建SQL命令参数
        /// </summary>
        /// <param name="ParameterName">参数名称</param>
        /// <param name="Size">参数长度</param>
        /// <param name="Value">参数值</param>
        public UserParameter(string ParameterName, object Value, int Size = 0)
        {
            _ParameterName = ParameterName;
            _Value = Value;
            // A Size of 0 means no length was given, and the two-argument AddParameter relies on
            // this default.
            _Size = Size;
        }
    }
    /// <summary>
    /// Both members are thin wrappers. On .NET Framework, the System.Data.SqlClient provider is
    /// registered by default, so the lookup by that name succeeds.
    /// </summary>
    public class DatabaseFactoryEx
    {
        #region SQL
        /// <summary>
        /// 获取SQLServer数据库连接
        /// </summary>
        /// <param name="ConnectionStr">数据库连接字符串</param>
        /// <returns></returns> 
        public static IDatabase CreateDatabase_SQL(string ConnectionStr) { return DatabaseFactory.CreateDatabase(ConnectionStr, "System.Data.SqlClient"); }
        /// <summary>
        /// 验证SQLServer数据库可用性
        /// </summary>
        /// <param name="ConnectionStr">数据库连接字符串</param>
        /// <returns></returns> 
        public static bool Validate_SQL(string ConnectionStr) { return DatabaseFactory.Validate(ConnectionStr, "System.Data.SqlClient"); }
        #endregion
    }
}
