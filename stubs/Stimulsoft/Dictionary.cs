// Stand-in for the Stimulsoft Reports renderer, written for TeldeVan: the report dictionary
// (variables, databases and the data the code registers with RegData).
// A variable or database that the code names exists from then on: reading
// Variables["X"] or Databases["X"] creates it (empty) when the report does not have it yet,
// because this stand-in has no report templates that would declare them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Stimulsoft.Report.Dictionary
{
    public class StiVariable
    {
        public StiVariable() { }
        public StiVariable(string name, object value) { Name = name; ValueObject = value; }
        public StiVariable(string category, string name, object value) : this(name, value) { Category = category; }

        public string Name { get; set; }
        public string Category { get; set; }
        public string Alias { get; set; }
        /// <summary>The variable's value.</summary>
        public object ValueObject { get; set; }
        /// <summary>The value as text.</summary>
        public string Value
        {
            get => ValueObject == null ? null : Convert.ToString(ValueObject, System.Globalization.CultureInfo.CurrentCulture);
            set => ValueObject = value;
        }
        public Type Type { get; set; } = typeof(string);
    }

    public class StiVariablesCollection : IEnumerable<StiVariable>
    {
        private readonly List<StiVariable> _items = new List<StiVariable>();

        public int Count => _items.Count;

        public StiVariable this[int index] => _items[index];

        /// <summary>The variable of this name; created (empty) when the report has none.</summary>
        public StiVariable this[string name]
        {
            get
            {
                var v = Find(name);
                if (v == null) { v = new StiVariable(name, null); _items.Add(v); }
                return v;
            }
            set
            {
                var v = Find(name);
                if (v != null) _items.Remove(v);
                if (value != null) { value.Name = name; _items.Add(value); }
            }
        }

        public bool Contains(string name) => Find(name) != null;

        public void Add(StiVariable variable)
        {
            var old = Find(variable.Name);
            if (old != null) _items.Remove(old);
            _items.Add(variable);
        }

        public void Add(string name, object value) => Add(new StiVariable(name, value));

        public void Remove(string name) { var v = Find(name); if (v != null) _items.Remove(v); }

        public void Clear() => _items.Clear();

        private StiVariable Find(string name) => _items.Find(v => string.Equals(v.Name, name, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<StiVariable> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class StiDatabase
    {
        public string Name { get; set; }
        public string Alias { get; set; }
    }

    /// <summary>A SQL Server connection a report reads from. The stand-in keeps the connection
    /// string but runs no report queries.</summary>
    public class StiSqlDatabase : StiDatabase
    {
        public StiSqlDatabase() { }
        public StiSqlDatabase(string name, string connectionString) { Name = name; Alias = name; ConnectionString = connectionString; }
        public string ConnectionString { get; set; }
    }

    public class StiDatabaseCollection : IEnumerable<StiDatabase>
    {
        private readonly List<StiDatabase> _items = new List<StiDatabase>();

        public int Count => _items.Count;

        public StiDatabase this[int index] => _items[index];

        /// <summary>The database of this name; created as a StiSqlDatabase when the report has none.</summary>
        public StiDatabase this[string name]
        {
            get
            {
                var d = _items.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (d == null) { d = new StiSqlDatabase(name, null); _items.Add(d); }
                return d;
            }
        }

        public void Add(StiDatabase db)
        {
            _items.RemoveAll(x => string.Equals(x.Name, db.Name, StringComparison.OrdinalIgnoreCase));
            _items.Add(db);
        }

        public void Clear() => _items.Clear();

        public IEnumerator<StiDatabase> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class StiDictionary
    {
        public StiVariablesCollection Variables { get; } = new StiVariablesCollection();
        public StiDatabaseCollection Databases { get; } = new StiDatabaseCollection();

        /// <summary>Registered data by name (DataTable, DataView, list or object), in registration order.</summary>
        public IReadOnlyList<KeyValuePair<string, object>> Data => _data;
        internal readonly List<KeyValuePair<string, object>> _data = new List<KeyValuePair<string, object>>();

        /// <summary>Brings the dictionary in line with the registered data; nothing to do here.</summary>
        public void Synchronize() { }

        public void Clear()
        {
            Variables.Clear();
            Databases.Clear();
            _data.Clear();
        }
    }
}
