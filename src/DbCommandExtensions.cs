/*
 * Hands the parameters of a ParametersProvide to a command: the command's parameters are cleared,
 * then one is added for each UserParameter, null sent as DBNull and the size set only when given.
 */
using System;
using System.Data.Common;

namespace PRIRATIX.CodeGenerate
{
    public static class DbCommandExtensions
    {
        public static void SetParameters(this DbCommand cmd, object parameters)
        {
            cmd.Parameters.Clear();
            ParametersProvide provide = parameters as ParametersProvide;
            if (provide == null) return;
            foreach (UserParameter item in provide.Parameters)
            {
                DbParameter parameter = cmd.CreateParameter();
                parameter.ParameterName = item._ParameterName;
                parameter.Value = item._Value ?? DBNull.Value;
                if (item._Size > 0) parameter.Size = item._Size;
                cmd.Parameters.Add(parameter);
            }
        }
    }
}
