// Stand-in for ExcelDataReader 2.x (namespace Excel): the reader factory and AsDataSet, over ExcelDataReader 3.
using System;
using System.Data;
using System.IO;

namespace Excel
{
    /// <summary>
    /// This interface offers only IsFirstRowAsColumnNames and AsDataSet, unlike the ExcelDataReader
    /// 2.x reader, which is also an IDataReader with Read, Name and the other reader members.
    /// </summary>
    public interface IExcelDataReader : IDisposable
    {
        bool IsFirstRowAsColumnNames { get; set; }
        /// <summary>Each sheet as a table (named after the sheet); the first row gives the column names when IsFirstRowAsColumnNames. Closes the file.</summary>
        DataSet AsDataSet();
    }

    public static class ExcelReaderFactory
    {
        /// <summary>A reader of a binary workbook (.xls).</summary>
        public static IExcelDataReader CreateBinaryReader(Stream stream)
        {
            return new Reader(ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(stream));
        }

        /// <summary>A reader of an Open XML workbook (.xlsx).</summary>
        public static IExcelDataReader CreateOpenXmlReader(Stream stream)
        {
            return new Reader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(stream));
        }

        private class Reader : IExcelDataReader
        {
            private readonly ExcelDataReader.IExcelDataReader inner;

            public Reader(ExcelDataReader.IExcelDataReader inner)
            {
                this.inner = inner;
            }

            public bool IsFirstRowAsColumnNames { get; set; }

            public DataSet AsDataSet()
            {
                DataSet ds = new DataSet();
                do
                {
                    DataTable t = new DataTable(inner.Name);
                    bool first = true;
                    while (inner.Read())
                    {
                        while (t.Columns.Count < inner.FieldCount)
                        {
                            string name = first && IsFirstRowAsColumnNames ? Convert.ToString(inner.GetValue(t.Columns.Count)) : "";
                            t.Columns.Add(name == "" || t.Columns.Contains(name) ? "Column" + t.Columns.Count : name, typeof(object));
                        }
                        if (!(first && IsFirstRowAsColumnNames))
                        {
                            object[] v = new object[t.Columns.Count];
                            for (int i = 0; i < inner.FieldCount; i++) v[i] = inner.GetValue(i) ?? DBNull.Value;
                            t.Rows.Add(v);
                        }
                        first = false;
                    }
                    ds.Tables.Add(t);
                } while (inner.NextResult());
                inner.Close();
                return ds;
            }

            public void Dispose()
            {
                inner.Dispose();
            }
        }
    }
}
