// Stand-in for the Infragistics UltraDataSource: the band/column schema (keys, data types, child bands) a grid
// bound to it takes its cell data types from; only the members MultiMove calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
        }

        public Type DataType { get; set; }
        public DefaultableBoolean ReadOnly { get; set; }

        internal string Key { get; }
    }

    public class UltraDataColumnsCollection
    {
        private readonly List<UltraDataColumn> m_columns = new List<UltraDataColumn>();

        public void AddRange(object[] columns)
        {
            m_columns.AddRange(columns.Cast<UltraDataColumn>());
        }

        internal UltraDataColumn Find(string key)
        {
            return m_columns.FirstOrDefault(c => c.Key == key);
        }
    }

    public class UltraDataBandsCollection
    {
        private readonly List<UltraDataBand> m_bands = new List<UltraDataBand>();

        public void AddRange(UltraDataBand[] bands)
        {
            m_bands.AddRange(bands);
        }

        internal UltraDataBand Find(string key)
        {
            return m_bands.FirstOrDefault(b => b.Key == key);
        }
    }

    public class UltraDataBand
    {
        public UltraDataBand(string key)
        {
            Key = key;
        }

        public string Key { get; set; }
        public UltraDataColumnsCollection Columns { get; } = new UltraDataColumnsCollection();
        public UltraDataBandsCollection ChildBands { get; } = new UltraDataBandsCollection();
    }

    public class UltraDataSource : Component, ISupportInitialize
    {
        public UltraDataSource(IContainer container)
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; } = new UltraDataBand(null);

        /// <summary>
        /// BeginInit and EndInit are empty in this stub, so nothing is held back between them,
        /// whereas the ISupportInitialize pair exists to let a component defer work until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
