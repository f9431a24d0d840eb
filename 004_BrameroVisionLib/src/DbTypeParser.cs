/*
 * Turns a column type text such as "varchar(50)", "decimal(18,2)", "nvarchar(max)" or "int" into a
 * type name plus an optional size, precision and scale. The constructor does all of the parsing
 * and stores the results in fields. SetParemeter only reads those fields and copies the ones that
 * were given onto a SqlParameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Vision.Lib
{
    public class DbTypeParser
    {
        /// <summary>
        /// A value of -1 in size, precision or scale means "not given"; size also uses -2 to mark
        /// max.
        /// </summary>
        private string dataTypeStr = null;
        private int size = -1;
        private int precision = -1;
        private int scale = -1;

        public DbTypeParser(string dbtypeStr)
        {
            dbtypeStr = dbtypeStr.Trim();
            if (dbtypeStr == "string" || dbtypeStr == "text")
            {
                dbtypeStr = "varchar";
            }
            // Only a '(' after the first character counts. The text between it and the last
            // character is taken as the arguments, which assumes a closing ')'. Example:
            // "decimal(18,2)" gives ColType "decimal", inner text "18,2", precision 18 and scale
            // 2.
            if (dbtypeStr.IndexOf('(') > 0)
            {
                ColType = dbtypeStr.Substring(0, dbtypeStr.IndexOf('('));
                if (dbtypeStr.IndexOf(',') > 0)
                {
                    string t1 = dbtypeStr.Substring(dbtypeStr.IndexOf('(') + 1, dbtypeStr.Length - dbtypeStr.IndexOf('(') - 2);
                    precision = int.Parse(t1.Split(new char[] { ',' })[0]);
                    scale = int.Parse(t1.Split(new char[] { ',' })[1]);
                }
                else
                {
                    string t = dbtypeStr.Substring(dbtypeStr.IndexOf('(') + 1, dbtypeStr.Length - dbtypeStr.IndexOf('(') - 2);
                    if (t.ToLower() == "max")
                    {
                        size = -2;
                        return;
                    }
                    size = int.Parse(t);
                }
            }
            else
            {
                ColType = dbtypeStr;
            }
        }
        private string ColType 
        {
            get
            {
                switch (dataTypeStr.ToLower())
                {
                    case "int":
                        return "int";
                    case "string":
                        return "varchar";
                    case "text":
                        return "varchar";

                    default:
                        return dataTypeStr;
                }
            }
            set { dataTypeStr = value; }
        }
        public void SetParemeter(ref SqlParameter p)
        {
            // Enum.Parse ignores case, so "VarChar" maps to SqlDbType.VarChar; a name that is not
            // a SqlDbType member throws.
            if (ColType != null && ColType.Length > 0)
                p.SqlDbType = (SqlDbType)Enum.Parse(typeof(SqlDbType), ColType, true);
            if (size > 0)
                p.Size = size;
            // The -2 set for "(max)" becomes Size -1, which SqlParameter treats as max length.
            if (size == -2)
                p.Size = -1;
            if (precision > -1)
                p.Precision = (byte)precision;
            if (scale > -1)
                p.Scale = (byte)scale;
        }
    }
}
