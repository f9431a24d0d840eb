/*
 * Reads, saves and deletes stored files in the SYFiles table, each held as one object built from a
 * DataRow. Files are found by the text id FileID2 or by owning TableName, and removed by either
 * the numeric FileID or FileID2. Saving has two routes. DB_Update2 sends every value to the
 * SYFiles_Update2 procedure keyed by FileID2 and returns a new object made from the row it gives
 * back. DB_Update rewrites the existing record found by FileID with a plain UPDATE. Both send the
 * content as a varbinary(max) parameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Bramero.Base.Data
{
    /// <summary>
    /// One record of the SYFiles table: a stored file, keyed by FileID (number) and FileID2 (text id,
    /// a GUID). The content is in img, or, when FilePath is set, in a file of that folder. TableName
    /// and ID name the record the file belongs to.
    /// </summary>
    public sealed class dtSYFiles
    {
        /// <summary>
        /// Reads the twelve columns by name, so a missing column throws ArgumentException from the
        /// DataRow indexer. A NULL leaves the default, 0 or null.
        /// </summary>
        public dtSYFiles(DataRow Row)
        {
            if (Row["FileID"] != DBNull.Value) F_FileID = Convert.ToInt32(Row["FileID"]);
            if (Row["FileID2"] != DBNull.Value) F_FileID2 = Convert.ToString(Row["FileID2"]);
            if (Row["FileName"] != DBNull.Value) F_FileName = Convert.ToString(Row["FileName"]);
            // Convert.ToInt32 throws OverflowException for a size above Int32.MaxValue, which is
            // 2147483647 bytes.
            if (Row["FileSize"] != DBNull.Value) F_FileSize = Convert.ToInt32(Row["FileSize"]);
            if (Row["FileContentType"] != DBNull.Value) F_FileContentType = Convert.ToString(Row["FileContentType"]);
            // img is cast, not converted, so the column must hold a byte[]; any other type throws
            // InvalidCastException.
            if (Row["img"] != DBNull.Value) F_img = (byte[])Row["img"];
            if (Row["TableName"] != DBNull.Value) F_TableName = Convert.ToString(Row["TableName"]);
            if (Row["ID"] != DBNull.Value) F_ID = Convert.ToString(Row["ID"]);
            if (Row["Alt"] != DBNull.Value) F_Alt = Convert.ToString(Row["Alt"]);
            if (Row["Description"] != DBNull.Value) F_Description = Convert.ToString(Row["Description"]);
            if (Row["FilePath"] != DBNull.Value) F_FilePath = Convert.ToString(Row["FilePath"]);
            if (Row["Param1"] != DBNull.Value) F_Param1 = Convert.ToInt32(Row["Param1"]);
        }

        public dtSYFiles()
        {
        }

        /// <summary>
        /// 0 on a new object; DB_Update uses it as its WHERE key.
        /// </summary>
        public int F_FileID { get; set; }
        public string F_FileID2 { get; set; }
        public string F_FileName { get; set; }
        public int F_FileSize { get; set; }
        public string F_FileContentType { get; set; }
        public byte[] F_img { get; set; }
        public string F_TableName { get; set; }
        public string F_ID { get; set; }
        public string F_Alt { get; set; }
        public string F_Description { get; set; }
        public string F_FilePath { get; set; }
        /// <summary>The last value of DB_Update2; its meaning is not known.</summary>
        public int F_Param1 { get; set; }

        public static dtSYFiles DB_GetByID2(string _FileID2)
        {
            return (dtSYFiles)DataReader.MSSQL_DB_GetRow(typeof(dtSYFiles), "SELECT * FROM [SYFiles] WHERE FileID2 = @FileID2", dtSYHelper.P("@FileID2", _FileID2));
        }

        /// <summary>
        /// SELECT * also brings each file's img column, so every returned object carries its
        /// content bytes.
        /// </summary>
        public static dtSYFiles[] DB_GetByTableName(string _TableName)
        {
            return (dtSYFiles[])DataReader.MSSQL_DB_Get(typeof(dtSYFiles), "SELECT * FROM [SYFiles] WHERE TableName = @TableName ORDER BY FileName", dtSYHelper.P("@TableName", _TableName));
        }

        public static void DB_Remove(int _FileID)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYFiles] WHERE FileID = @FileID", dtSYHelper.P("@FileID", _FileID));
        }

        public static void DB_Remove2(string _FileID2)
        {
            DataReader.MSSQL_DB_Remove("DELETE FROM [SYFiles] WHERE FileID2 = @FileID2", dtSYHelper.P("@FileID2", _FileID2));
        }

        /// <summary>Inserts the file under FileID2, or replaces the record that has it; returns the record stored.</summary>
        public static dtSYFiles DB_Update2(string _FileID2, string _FileName, int _FileSize, string _FileContentType, byte[] _img, string _TableName,
            string _ID, string _Alt, string _Description, string _FilePath, int _Param1)
        {
            // VarBinary with size -1 is varbinary(max). Setting the type here, not through
            // dtSYHelper.P, keeps it from depending on the value, which matters when the content
            // is DBNull.
            SqlParameter img = new SqlParameter("@img", SqlDbType.VarBinary, -1);
            img.Value = (object)_img ?? DBNull.Value;
            // Calls the procedure through MSSQL_DB_GetRow, so the row the procedure returns is
            // what comes back, cast to dtSYFiles.
            return (dtSYFiles)DataReader.MSSQL_DB_GetRow(typeof(dtSYFiles), "SYFiles_Update2", dtSYHelper.P("@FileID2", _FileID2),
                dtSYHelper.P("@FileName", _FileName), dtSYHelper.P("@FileSize", _FileSize), dtSYHelper.P("@FileContentType", _FileContentType), img,
                dtSYHelper.P("@TableName", _TableName), dtSYHelper.P("@ID", _ID), dtSYHelper.P("@Alt", _Alt), dtSYHelper.P("@Description", _Description),
                dtSYHelper.P("@FilePath", _FilePath), dtSYHelper.P("@Param1", _Param1));
        }

        /// <summary>Saves this record under its FileID2.</summary>
        public dtSYFiles DB_Update2()
        {
            // Returns the stored record as a new object; this instance, including F_FileID, keeps
            // its old values.
            return DB_Update2(F_FileID2, F_FileName, F_FileSize, F_FileContentType, F_img, F_TableName, F_ID, F_Alt, F_Description, F_FilePath, F_Param1);
        }

        /// <summary>Saves this record's values to the record with its FileID.</summary>
        public void DB_Update()
        {
            // Typed the same way as in DB_Update2, so a null content still goes as a
            // varbinary(max) NULL.
            SqlParameter img = new SqlParameter("@img", SqlDbType.VarBinary, -1);
            img.Value = (object)F_img ?? DBNull.Value;
            // Rewrites every column except FileID, FileID2 included, in the row with this FileID.
            // It never inserts, so an object whose F_FileID is still 0 changes only a row whose
            // FileID is 0, if there is one.
            DataReader.MSSQL_DB_Update("UPDATE [SYFiles] SET FileID2 = @FileID2, FileName = @FileName, FileSize = @FileSize, FileContentType = @FileContentType, img = @img, "
                + "TableName = @TableName, ID = @ID, Alt = @Alt, Description = @Description, FilePath = @FilePath, Param1 = @Param1 WHERE FileID = @FileID",
                dtSYHelper.P("@FileID", F_FileID), dtSYHelper.P("@FileID2", F_FileID2), dtSYHelper.P("@FileName", F_FileName), dtSYHelper.P("@FileSize", F_FileSize),
                dtSYHelper.P("@FileContentType", F_FileContentType), img, dtSYHelper.P("@TableName", F_TableName), dtSYHelper.P("@ID", F_ID),
                dtSYHelper.P("@Alt", F_Alt), dtSYHelper.P("@Description", F_Description), dtSYHelper.P("@FilePath", F_FilePath), dtSYHelper.P("@Param1", F_Param1));
        }
    }
}
