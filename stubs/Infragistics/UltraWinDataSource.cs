// Stand-in for Infragistics.Win.UltraWinDataSource (UltraDataSource): a designer-made list of columns that a
// grid binds to. It hands the grid an empty table of those columns (types, defaults, read-only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource(IContainer container) { container?.Add(this); }
        public UltraDataBand Band { get; } = new UltraDataBand();
        public void BeginInit() { }
        public void EndInit() { }
        bool IListSource.ContainsListCollection => false;

        /// <summary>列定義どおりの空の表</summary>
        IList IListSource.GetList()
        {
            // Each call builds a new empty DataTable, so no rows persist between calls; the
            // Infragistics data source keeps its own rows.
            var table = new DataTable(Band.Key);
            foreach (var c in Band.Columns)
                table.Columns.Add(new DataColumn(c.Key, c.DataType) { DefaultValue = c.DefaultValue ?? DBNull.Value, ReadOnly = c.ReadOnly == DefaultableBoolean.True });
            return table.DefaultView;
        }
    }

    public class UltraDataBand
    {
        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
    }

    public class UltraDataColumnsCollection : List<UltraDataColumn>
    {
        public void AddRange(object[] columns) { foreach (UltraDataColumn c in columns) Add(c); }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key) { Key = key; }
        public string Key { get; }
        public Type DataType { get; set; } = typeof(string);
        public object DefaultValue { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }
    }
}
