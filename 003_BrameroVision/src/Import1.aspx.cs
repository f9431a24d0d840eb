/*
 * Holds one uploaded import file (pImport) and one pImportItem per DataTable, usually a worksheet,
 * added through addImportItem. Each item builds its own INSERT and UPDATE text when it is
 * constructed. That text targets a TMP table named after the file's FileName, with one ParamN
 * column per DataTable column. Callers mark items with ToImport, then read them back through
 * ImportItemsToImport or find one with getImportItemBySheetName. FileName must be set before any
 * addImportItem call, because each item copies it when it is created.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Excel;
using Bramero.Tools;
using static Bramero.Vision.Lib.Shareds;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    /// <summary>
    /// One sheet or table of an import file, with its generated SQL.
    /// </summary>
    public class pImportItem
    {
        private string pImportItemName = "";
        /// <summary>
        /// 对应数据库表名
        /// </summary>
        public string ImportItemName
        {
            get
            {
                return pImportItemName;
            }
            set
            {
                pImportItemName = value;
            }
        }

        private string pImportItemID = "";
        public string ImportItemID
        {
            get
            {
                return pImportItemID;
            }
            set
            {
                pImportItemID = value;
            }
        }

        private string pFileType = "";
        /// <summary>
        /// 导入内容类型，EXCEL SQLSERVER,access,dbf
        /// </summary>
        public string FileType
        {
            get
            {
                return pFileType;
            }
            set
            {
                pFileType = value;
            }
        }

        private string pDesc = "";
        public string Desc
        {
            get
            {
                return pDesc;
            }
            set
            {
                pDesc = value;
            }
        }

        private string pSheetName = "";
        public string SheetName
        {
            get
            {
                return pSheetName;
            }
            set
            {
                pSheetName = value;
            }
        }

        /// <summary>
        /// Defaults to 1; the constructor leaves it as is.
        /// </summary>
        private int pStartRow = 1;
        public int StartRow
        {
            get
            {
                return pStartRow;
            }
            set
            {
                pStartRow = value;
            }
        }

        private string pSQL = "";
        public string SQL
        {
            get
            {
                return pSQL;
            }
            set
            {
                pSQL = value;
            }
        }

        public pImportItem(DataTable dt, string vFileName, string vFileType)
        {
            ImportItemName = dt.TableName;            
            SheetName = dt.TableName;
            FileType = vFileType;
            Desc = vFileName;
            ImportItemID = dt.TableName.ToUpper();
            
            System.Text.StringBuilder sql = new System.Text.StringBuilder();
            System.Text.StringBuilder sql1 = new System.Text.StringBuilder();
            System.Text.StringBuilder sql2 = new System.Text.StringBuilder();

            sql.Append("INSERT INTO TMP").Append(vFileName).Append(" ");
            sql2.Append("UPDATE TMP").Append(vFileName).Append(" SET ");
            // Column names are positional (Param1..ParamN), not the DataTable's own names. With
            // zero columns the loop never runs, so the result has no column list, an empty VALUES
            // part and "UPDATE TMPABC SET ".
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (i == 0)
                {
                    sql.Append("(");
                    sql1.Append("VALUES (");
                }
                sql.Append("Param").Append(i+1);
                sql1.Append("@Param").Append(i+1);
                sql2.Append("Param").Append(i+1).Append(" = ").Append("@Param").Append(i+1);
                if (i + 1 < dt.Columns.Count)
                {
                    sql.Append(", ");
                    sql1.Append(", ");
                    sql2.Append(", ");
                }
                else
                {
                    sql.Append(")");
                    sql1.Append(")");
                    // As built, the UPDATE's only condition is the always-true WHERE 1=1.
                    sql2.Append(" WHERE 1=1");
                }
            }

            // All three statements are joined into one string, separated by " \r\n".
            SQL = sql.ToString() + " \r\n" + sql1.ToString() + " \r\n" + sql2.ToString();
        }

        private bool pToImport = false;

        public bool ToImport
        {
            get
            {
                return pToImport;
            }
            set
            {
                pToImport = value;
            }
        }
    }



    public class pImport
    {
        public pImport()
        {
        }

        private string pImportName = "";
        /// <summary>
        /// 对应VS_IMPORT表的名称
        /// </summary>
        public string ImportName
        {
            get
            {
                return pImportName;
            }
            set
            {
                pImportName = value;
            }
        }

        private string pImportID = "";
        /// <summary>
        /// 对应VS_IMPORT表的ID
        /// </summary>
        public string ImportID
        {
            get
            {
                return pImportID;
            }
            set
            {
                pImportID = value;
            }
        }

        private string pFileName = "";
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName
        {
            get
            {
                return pFileName;
            }
            set
            {
                pFileName = value;
            }
        }

        private string pFilePath = "";
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get
            {
                return pFilePath;
            }
            set
            {
                pFilePath = value;
            }
        }

        private string pDesc = "";
        /// <summary>
        /// 文件描述
        /// </summary>
        public string Desc
        {
            get
            {
                return pDesc;
            }
            set
            {
                pDesc = value;
            }
        }

        private string pUserDesc = "";
        /// <summary>
        /// 用户输入的描述
        /// </summary>
        public string UserDesc
        {
            get
            {
                return pUserDesc;
            }
            set
            {
                pUserDesc = value;
            }
        }

        /// <summary>
        /// Starts as an empty array, not null, so lookups and filters work before any item is
        /// added.
        /// </summary>
        private pImportItem[] pItems = new pImportItem[0];
        /// <summary>
        /// Items中的工作表
        /// </summary>
        public pImportItem[] ImportItems
        {
            // Returns the stored array itself, so ToImport set on its elements shows up in
            // ImportItemsToImport.
            get
            {
                return pItems;
            }
        }

        private string pFileID = "";
        /// <summary>
        /// 上传的文件ID
        /// </summary>
        public string FileID
        {
            get
            {
                return pFileID;
            }
            set
            {
                pFileID = value;
            }
        }

        /// <summary>
        /// Builds a new array on each read, holding the flagged items in their original order; it
        /// is empty if none are flagged.
        /// </summary>
        public pImportItem[] ImportItemsToImport
        {
            get
            {
                pImportItem[] reValue = new pImportItem[0];

                foreach (pImportItem item in pItems)
                {
                    if (item.ToImport)
                    {
                        // Grows by one slot per match; both branches of the condition yield Length
                        // + 1.
                        Array.Resize(ref reValue, reValue.Length == 0 ? 1 : reValue.Length + 1);
                        reValue[reValue.Length - 1] = item;
                    }
                }

                return reValue;
            }
        }

        /// <summary>
        /// Appends one item built from the table, the current FileName and a file type derived from
        /// vExt.
        /// </summary>
        public void addImportItem(DataTable dt, string vExt)
        {
            string vFileType = "";
            // Comparison is case-insensitive: "xls" and "XLSX" both map to "XLS", and any other
            // extension leaves the type empty.
            switch (vExt.ToUpper())
            {
                case "XLS":
                    vFileType = "XLS";
                    break;
                case "XLSX":
                    vFileType = "XLS";
                    break;
            }
                        
            Array.Resize(ref pItems, pItems.Length == 0 ? 1 : pItems.Length + 1);
            pItems[pItems.Length - 1] = new pImportItem(dt, pFileName, vFileType);
        }

        /// <summary>
        /// Case-sensitive exact match on SheetName; returns the first hit, or null if none matches.
        /// </summary>
        public pImportItem getImportItemBySheetName(string vName)
        {
            pImportItem reVal = null;
            foreach (pImportItem pi in ImportItems)
            {
                if (pi.SheetName == vName)
                {
                    reVal = pi;
                    break;
                }
            }
            return reVal;
        }
    }
}
