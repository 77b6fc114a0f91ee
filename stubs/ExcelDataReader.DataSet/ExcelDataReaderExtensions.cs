// Stand-in for the ExcelDataReader.DataSet package (not served): AsDataSet() over the ExcelDataReader
// reader, one table per sheet (named after it, columns Column0..n, no header row, every row kept).
using System;
using System.Data;

namespace ExcelDataReader
{
    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self)
        {
            var result = new DataSet();
            do
            {
                var table = new DataTable(self.Name);
                table.BeginLoadData();
                while (self.Read())
                {
                    while (table.Columns.Count < self.FieldCount) table.Columns.Add("Column" + table.Columns.Count, typeof(object));
                    var row = table.NewRow();
                    for (int i = 0; i < self.FieldCount; i++) row[i] = self.GetValue(i) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
                table.EndLoadData();
                result.Tables.Add(table);
            } while (self.NextResult());
            result.AcceptChanges();
            return result;
        }
    }
}
