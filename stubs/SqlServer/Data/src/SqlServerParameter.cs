// Stands in for SQL Server's SqlParameter and SqlParameterCollection: plain holders that the command
// binds to SQLite when it runs (output parameters are filled by the command).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace SqlServer.StandIn
{
    public sealed class SqlServerParameter : DbParameter
    {
        private DbType? dbType;

        // Unless set, the type follows the value, as SqlParameter infers it.
        public override DbType DbType
        {
            get
            {
                if (dbType.HasValue) return dbType.Value;
                switch (Convert.GetTypeCode(Value))
                {
                    case TypeCode.Boolean: return DbType.Boolean;
                    case TypeCode.Int16: return DbType.Int16;
                    case TypeCode.Int32: return DbType.Int32;
                    case TypeCode.Int64: return DbType.Int64;
                    case TypeCode.Double: return DbType.Double;
                    case TypeCode.Decimal: return DbType.Decimal;
                    case TypeCode.DateTime: return DbType.DateTime;
                    default: return Value is Guid ? DbType.Guid : Value is byte[] ? DbType.Binary : DbType.String;
                }
            }
            set { dbType = value; }
        }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { dbType = null; }
    }

    public sealed class SqlServerParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override int Add(object value) { items.Add((DbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0)
                throw new IndexOutOfRangeException(parameterName);
            return items[index];
        }
        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = value; }
    }
}
