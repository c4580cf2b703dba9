// Plain stand-in for the host program's datasource base classes: the program that loads
// datasource plug-ins is not available here. It holds what the plug-in overrides or calls,
// and the public calls by which a host drives a datasource.
using System;
using System.Collections.Generic;

namespace BravaLor.Datasource2
{
    public enum TDatasourceFieldTypeEnum { String, Phone, Name }

    public enum TDatasourceLogLevelEnum { Info, Error }

    public class TDatasourceField
    {
        public string Identifier { get; set; }
        public string FieldLabel { get; set; }
        public TDatasourceFieldTypeEnum FieldType { get; set; }
    }

    public abstract class TDatasourceBase
    {
        private readonly List<TDatasourceField> mFields = new List<TDatasourceField>();

        public IList<TDatasourceField> Fields { get { return mFields; } }
        public int? Total { get; private set; }
        public bool Failed { get; protected set; }
        public event Action<TDatasourceLogLevelEnum, string> LogEvent;

        public void Setup(string aJsonDatasourceSettings, bool aFullImport)
        {
            InitializeDatasource(aJsonDatasourceSettings, aFullImport);
            CreateDatasourceFields();
            Total = GetTotal();
        }

        public List<string[]> ReadRows(int aRequestSize)
        {
            List<string[]> rows = new List<string[]>();
            int index = 0;
            bool more = true;
            while (more)
            {
                List<string[]> batch = new List<string[]>();
                more = AddDatasourceRows(ref index, aRequestSize, Total, batch) && batch.Count >= aRequestSize;
                rows.AddRange(batch);
            }
            return rows;
        }

        protected virtual void InitializeDatasource(string aJsonDatasourceSettings, bool aFullImport)
        {
        }

        protected abstract void CreateDatasourceFields();

        protected abstract int? GetTotal();

        protected abstract bool AddDatasourceRows(ref int aIndex, int aRequestSize, int? aTotal, List<string[]> aList);

        protected void AddDatasourceField(TDatasourceField aField)
        {
            mFields.Add(aField);
        }

        protected void FireLogEvent(TDatasourceLogLevelEnum aLevel, string aMessage)
        {
            LogEvent?.Invoke(aLevel, aMessage);
        }
    }
}
