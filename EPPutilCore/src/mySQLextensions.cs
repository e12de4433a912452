/*
 * Extension helpers for SQLite: one binds strings to a command as positional parameters, the other
 * doubles single quotes so text can sit inside a quoted SQL literal.
 */
using System;
using System.Data.SQLite;


namespace EPPutilCore
{
    public static class mySQLextensions
    {
        public static SQLiteCommand addParams(this SQLiteCommand cmd, params string[] sParams)
        {
            for (int i = 0; i < sParams.Length; i++)
            {
                // Names follow array position, so the SQL must say @0 for sParams[0], @1 for
                // sParams[1], and so on.
                String sName = string.Format("@{0}", i);
                String sVal = sParams[i];
                cmd.Parameters.Add(new SQLiteParameter(sName, sVal));
            }
            // Returning the same command lets calls chain.
            return cmd;
        }
        public static String ToSql(this String s)
        {
            // Null becomes an empty string, not SQL NULL.
            if (s == null)
                return "";
            return s.Replace("'", "''");
        }
    }
}
