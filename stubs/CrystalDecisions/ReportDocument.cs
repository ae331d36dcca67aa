// Stands in for CrystalDecisions.CrystalReports.Engine.ReportDocument: Load, SetDataSource,
// Subreports, DataDefinition.FormulaFields, ExportToStream(PortableDocFormat), Close. The .rpt
// layout cannot be read without Crystal Reports, so the PDF lists the report's name, its formula
// values and the rows of every table of the data set it was given (and of its subreports).
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private DataSet dataSource;

        public string FileName { get; private set; }

        public Subreports Subreports { get; } = new Subreports();

        public DataDefinition DataDefinition { get; } = new DataDefinition();

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet) => dataSource = dataSet;

        public Stream ExportToStream(ExportFormatType formatType)
        {
            if (FileName == null)
                throw new InvalidOperationException("Load report failed.");
            var lines = new List<string> { "Report " + Path.GetFileName(FileName) };
            lines.AddRange(DataDefinition.FormulaFields.Select(f => f.Name + " = " + f.Text));
            AddTables(lines, dataSource);
            foreach (var sub in Subreports)
            {
                lines.Add("Subreport " + sub.Key);
                AddTables(lines, sub.Value.dataSource);
            }
            return new MemoryStream(Pdf.Write(lines));
        }

        private static void AddTables(List<string> lines, DataSet dataSet)
        {
            if (dataSet == null) return;
            foreach (DataTable table in dataSet.Tables)
            {
                lines.Add("[" + table.TableName + "] " + string.Join(" | ", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => v is byte[] bytes ? "(" + bytes.Length + " bytes)" : Convert.ToString(v))));
            }
        }

        public void Close() => dataSource = null;

        public void Dispose() => Close();
    }

    public class Subreports : Dictionary<string, ReportDocument>
    {
        public new ReportDocument this[string name]
        {
            get
            {
                if (!TryGetValue(name, out var report))
                    Add(name, report = new ReportDocument());
                return report;
            }
        }
    }

    public class DataDefinition
    {
        public FormulaFieldDefinitions FormulaFields { get; } = new FormulaFieldDefinitions();
    }

    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
        public FormulaFieldDefinition this[string name]
        {
            get
            {
                var field = this.FirstOrDefault(f => f.Name == name);
                if (field == null) Add(field = new FormulaFieldDefinition { Name = name });
                return field;
            }
        }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}
