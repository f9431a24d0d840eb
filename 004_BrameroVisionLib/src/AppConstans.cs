/*
 * Holds shared constants and a few static settings for building SQL, naming variables, labelling
 * grid tables, keying session entries and splitting scripts. Many constants are aliases that take
 * their value from another constant, so changing the base value changes every alias with it.
 * GetVarPrefix turns an eParamType into its variable prefix, and its overload also appends a
 * field's name or ID. The fields that are static but not const can be reassigned at runtime, and
 * every caller then sees the new value.
 */
using System;
using System.Collections.Generic;

namespace Bramero.Vision.Lib
{
    public static class AppConstans
    {
        #region Regex
        /// <summary>
        /// Case is handled by character classes rather than a regex option, so "WHERE 1 = 1" and
        /// "where  1=1" both match; at least one whitespace must follow "where", and spaces around
        /// "=" are optional.
        /// </summary>
        public const string REGEX_WHERE_CLAUSULE = @"[wW][hH][eE][rR][eE]\s{1,}[1]\s{0,}[=]\s{0,}[1]";
        public const string REGEX_TSQLVARIABLE = @"[@]{1}[A-Za-z0-9_]{1,}";
        /// <summary>
        /// Same case-insensitive style as the WHERE pattern: "declare", at least one whitespace,
        /// then a variable as in REGEX_TSQLVARIABLE.
        /// </summary>
        public const string REGEX_DECLARETSQLVARIABLE = @"[dD][eE][cC][lL][aA][rR][eE]\s{1,}[@]{1}[A-Za-z0-9_]{1,}";
        #endregion Regex

        #region Grid Tables

        public const string TABLE_LIST = "List";
        public const string TABLE_TREE = "Tree";
        public const string TABLE_TLINE = "TLine";
        /// <summary>
        /// Aliases of the TABLE_ constants above.
        /// </summary>
        public const string STRGRIDTABLE = TABLE_LIST;
        public const string STRTREETABLE = TABLE_TREE;
        public const string STRGRIDTLTABLE = TABLE_TLINE;
        #endregion Grid Tables

        #region SQL building
        /// <summary>
        /// The generated SQL holds "WHERE 1=1"; conditions are added by replacing it with ANDLINE + condition.
        /// A form's own SQL starting with CIZGILI is appended to the generated one; starting with SQLJOIN it is
        /// a format whose {0} takes the generated one. PKLISTSORT stands for the grid's ORDER BY until it is known.
        /// </summary>
        public const string BAGLAWHERESQL = "WHERE 1=1";
        /// <summary>
        /// Equal to BAGLAWHERESQL.
        /// </summary>
        public const string WHEREKEYWORD = "WHERE 1=1";
        /// <summary>
        /// Because ANDLINE starts with "WHERE 1=1", the marker stays in the text after each
        /// replacement: "WHERE 1=1" becomes "WHERE 1=1 AND x=1", and a second replacement yields
        /// "WHERE 1=1 AND y=2 AND x=1".
        /// </summary>
        public const string ANDLINE = "WHERE 1=1 AND ";
        public const string CIZGILI = "|";
        public const string SQLJOIN = "#";
        public const string PKLISTSORT = "#PKLISTSORT#";
        /// <summary>
        /// The same separator as a string and as a char, to suit both Split overloads.
        /// </summary>
        public const string PKLISTSEPERATOR = ";";
        public const char PKLISTSEPERATORCHR = ';';
        /// <summary>
        /// Wrapped around a column, PRE + "Col" + POST gives "DATEDIFF(DAY, Col, @) = 0". The LIKE
        /// variants end in "@", so whatever text is appended after them follows that "@".
        /// </summary>
        public const string CURRENTFILTERDTXPRE = "DATEDIFF(DAY, ";
        public const string CURRENTFILTERDTXPOST = ", @) = 0";
        public const string CURRENTFILTERDTX1POST = ", GETDATE()) LIKE @";
        public const string CURRENTFILTERDTXPOST2 = ", GETDATE()) NOT LIKE @";
        /// <summary>AdminWhere/UserWhere conditions are evaluated as the script EVALPARAM + condition + ";".</summary>
        public const string EVALPARAM = "return ";
        #endregion SQL building

        #region Prefix
        public const string PREFIX_VAR_FIELD = "@";
        public const string PREFIX_VAR_QUERYSTRING = "@QS_";
        public const string PREFIX_VAR_SYSTEMFIELD = "@_";
        public const string PREFIX_VAR_REGISTERVAR = "@RV_";
        public const string PREFIX_VAR_FIELDOLD = "@OLD_";
        public const string PREFIX_VAR_FILTER = "@FF_";
        public const string PREFIX_VAR_NODBFIELD = "@NF_";
        public const string PREFIX_VAR_PAGEFROM = "@_PAGEFROM";
        public const string PREFIX_VAR_PAGETO = "@_PAGETO";
        public const string PREFIX_VAR_ROWCOUNT = "@_ROWCOUNT";
        /// <summary>
        /// Aliases of the PREFIX_VAR_ constants, sharing their values.
        /// </summary>
        public const string PARAMPREFIX = PREFIX_VAR_FIELD;
        public const string RUNTIMEPREFIX = PREFIX_VAR_REGISTERVAR;
        public const string QUERYSTRINGPREFIX = PREFIX_VAR_QUERYSTRING;
        public const string UNBOUNDPARAMPREFIX = PREFIX_VAR_NODBFIELD;
        public const string varObject2 = PREFIX_VAR_REGISTERVAR;
        public const string varQueryString = PREFIX_VAR_QUERYSTRING;
        public const string STRINGSTARTNUM = PREFIX_VAR_PAGEFROM;
        public const string STRINGENDNUM = PREFIX_VAR_PAGETO;
        public const string TOTALROWS = PREFIX_VAR_ROWCOUNT;
        /// <summary>System variables, the names that SQL and conditions use (as offered in Common.doPopulateVariable).</summary>
        public const string SQLSYSUSERID = "@_UserID";
        public const string USERIDPARAM = SQLSYSUSERID;
        public const string GROUPIDPARAM = "@_GroupID";
        public const string LANGIDPARAM = "@_LangID";
        public const string APPCODEPARAM = "@_AppCode";
        public const string DEPIDPARAM = "@_DepID";
        public const string SECIDPARAM = "@_SecID";
        public const string DATASPYPARAM = "@_DataSpyID";
        public const string VDATASPY = DATASPYPARAM;
        public const string VROWNO = "@_RowNo";
        public const string VPAGENO = "@_PageNo";
        public const string CURRENTFILTER = "@_CurrentFilter";
        public const string VCURRENTFILTERCOND = "@_CurrentFilterCond";
        public const string VCURRENTFILTERDEPINDENT = "@_CurrentFilterValue";
        /// <summary>The system administrators' group: it may change records whatever their status.</summary>
        public const string SISTEMYONETICI = "SA";
        public const string SuperUserGroupID = SISTEMYONETICI;
        /// <summary>
        /// Field is 0 and each following member counts up by one, so UnboundField is 6. Reordering
        /// the members changes their numeric values.
        /// </summary>
        public enum eParamType { Field = 0, FieldOrg, System, QueryStr, RegisterVar, Filter, UnboundField };

        /// <summary>
        /// Returns the bare prefix. Filter has no case, so it falls to default and gets an empty
        /// string, as does any unlisted value.
        /// </summary>
        public static string GetVarPrefix(eParamType t)
        {
            string mPrefix = string.Empty;

            switch (t)
            {
                case eParamType.Field:
                    mPrefix = PREFIX_VAR_FIELD;
                    break;
                case eParamType.FieldOrg:
                    mPrefix = PREFIX_VAR_FIELDOLD;
                    break;
                case eParamType.QueryStr:
                    mPrefix = PREFIX_VAR_QUERYSTRING;
                    break;
                case eParamType.RegisterVar:
                    mPrefix = PREFIX_VAR_REGISTERVAR;
                    break;
                case eParamType.System:
                    mPrefix = PREFIX_VAR_SYSTEMFIELD;
                    break;
                case eParamType.UnboundField:
                    mPrefix = PREFIX_VAR_NODBFIELD;
                    break;
                default:
                    mPrefix = string.Empty;
                    break;
            }

            return mPrefix;
        }

        public static string GetVarPrefix(eParamType t, Data.dtVS_FormFields f)
        {
            string mPrefix = string.Empty;

            switch (t)
            {
                case eParamType.Field:
                    mPrefix = PREFIX_VAR_FIELD + f.F_FieldName;
                    break;
                case eParamType.FieldOrg:
                    mPrefix = PREFIX_VAR_FIELDOLD + f.F_FieldName;
                    break;
                case eParamType.Filter:
                    mPrefix = PREFIX_VAR_FILTER + f.F_FieldID;
                    break;
                case eParamType.UnboundField:
                    mPrefix = PREFIX_VAR_NODBFIELD + f.F_FieldID;
                    break;
                default:
                    mPrefix = string.Empty;
                    break;
            }

            return mPrefix;
        }

        #endregion Prefix

        #region Images

        public const string IMAGES_IDENTIFIER = "CustomImg";
        #endregion Images

        #region Session Vars

        public const string SESSION_WHERE = "ADDWHERE";
        public const string SESSION_ERRORS = "SERRORS";
        #endregion Session Vars

        #region Dropdown...
        public const string DROPDOWN_EMPTY_DESC = "<...>";
        #endregion Dropdown...

        #region Command Separator

        /// <summary>
        /// Arrays shaped for string.Split(string[], ...). The separator is "GO" plus
        /// Environment.NewLine, which is "\r\n" on Windows and "\n" elsewhere. A "GO" at the very
        /// end of a script, or one followed by the other newline style, does not match.
        /// </summary>
        public static string[] COMMANDSEPARATOR = new String[] { "GO" + Environment.NewLine };
        public static string[] COMMANDSEPARATOR2 = new String[] { ";" };

        public static string COMMANDSEPARATORSTR = "GO" + Environment.NewLine;
        public static string COMMANDSEPARATORSTR2 = ";";
        #endregion Command Separator

        #region Register Vars

        public const string RVAR_TREE = "TREE_";
        public const string RVAR_GRID = "GRID_";

        #endregion Register Vars

        public static string VISIONSCRIPT_ID = "$";

        #region Application Specific Variables

        /// <summary>
        /// Empty until something assigns it; being static, one value is shared across the process.
        /// </summary>
        public static string APPCODE = string.Empty;
        public static string VISION_LOG_NAME = "VISIONLOG";
        /// <summary>
        /// Starts as false.
        /// </summary>
        public static bool FORCERSTATUSBYSA = false;

        #endregion Application Specific Variables

        #region Vision Admin...

        /// <summary>
        /// "top 0" returns the column layout of [user] with no rows.
        /// </summary>
        public static string VISION_ADMIN_SQLSTATEMENT = @"Select top 0 * from [user]";
        public static string VISION_ADMIN_JSSTATEMENT = @"";

        #endregion Vision Admin...
    }
}
