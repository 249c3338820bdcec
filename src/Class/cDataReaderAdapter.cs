/*
 * Exposes a sequence of objects as a forward-only data reader. The constructor reflects T once
 * into a fixed column list: public readable, non-indexed properties first, then public fields. It
 * keeps a case-insensitive map from name to ordinal and takes the enumerator. Read advances the
 * enumerator, and every getter reads the chosen member of the current item by reflection. There is
 * a single result set and no affected-row count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace TeldeVan.Class
{
    /// <summary>
    /// Forward-only IDataReader over a list of models, for SqlBulkCopy.WriteToServer:
    /// one row per item, one column per public readable property (or public field) of T,
    /// named as the property. ColumnNames gives the names for the column mappings.
    /// </summary>
    public class cDataReaderAdapter<T> : IDataReader
    {
        private readonly IEnumerator<T> oC_Enum;
        /// <summary>
        /// Parallel arrays: aoC_Member[i] and aoC_Type[i] describe column i, and their order is the
        /// ordinal order.
        /// </summary>
        private readonly MemberInfo[] aoC_Member;
        private readonly Type[] aoC_Type;
        private readonly Dictionary<string, int> oC_Ordinal;
        private bool bC_Closed;

        /// <summary>
        /// Reader over the items (null = no rows)
        /// </summary>
        public cDataReaderAdapter(IEnumerable<T> paoData)
        {
            List<MemberInfo> aoMember = new List<MemberInfo>();
            List<Type> aoType = new List<Type>();
            foreach (PropertyInfo oProp in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Write-only and indexer properties are skipped, since they have no value to read
                // or need an index.
                if (!oProp.CanRead || oProp.GetIndexParameters().Length > 0) continue;
                aoMember.Add(oProp);
                aoType.Add(oProp.PropertyType);
            }
            foreach (FieldInfo oField in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                aoMember.Add(oField);
                aoType.Add(oField.FieldType);
            }
            aoC_Member = aoMember.ToArray();
            aoC_Type = aoType.ToArray();
            oC_Ordinal = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            for (int nIdx = 0; nIdx < aoC_Member.Length; nIdx++)
            {
                // Names are matched ignoring case. When two members differ only in case, for
                // example property Code and field code, the first one added wins, so
                // GetOrdinal("CODE") returns the property.
                if (!oC_Ordinal.ContainsKey(aoC_Member[nIdx].Name)) oC_Ordinal.Add(aoC_Member[nIdx].Name, nIdx);
            }
            oC_Enum = (paoData ?? Enumerable.Empty<T>()).GetEnumerator();
        }

        /// <summary>
        /// Column names in ordinal order (property names of T)
        /// </summary>
        public IEnumerable<string> ColumnNames
        {
            // A new list is built on each call.
            get { return aoC_Member.Select(oMember => oMember.Name).ToList(); }
        }

        public int FieldCount { get { return aoC_Member.Length; } }
        public int Depth { get { return 0; } }
        public bool IsClosed { get { return bC_Closed; } }
        public int RecordsAffected { get { return -1; } }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public bool Read()
        {
            // After Close no further rows are returned, even if the sequence has more.
            if (bC_Closed) return false;
            return oC_Enum.MoveNext();
        }

        public bool NextResult() { return false; }

        public void Close()
        {
            bC_Closed = true;
        }

        public void Dispose()
        {
            Close();
            // Closing and then disposing the enumerator ends the sequence for good; the reader
            // cannot be reopened.
            oC_Enum.Dispose();
        }

        public object GetValue(int i)
        {
            object oValue;
            MemberInfo oMember = aoC_Member[i];
            if (oMember is PropertyInfo)
            {
                // Values come from the enumerator's Current item, so this must be called only
                // after Read has returned true.
                oValue = ((PropertyInfo)oMember).GetValue(oC_Enum.Current, null);
            }
            else
            {
                oValue = ((FieldInfo)oMember).GetValue(oC_Enum.Current);
            }
            // Null members become DBNull.Value, which is what IsDBNull tests for.
            return oValue ?? DBNull.Value;
        }

        public int GetValues(object[] values)
        {
            // Copies as many values as both the array and the column count allow; for example, a
            // 3-slot array on a 5-column reader fills 3 slots and returns 3.
            int nCount = Math.Min(values.Length, FieldCount);
            for (int nIdx = 0; nIdx < nCount; nIdx++) values[nIdx] = GetValue(nIdx);
            return nCount;
        }

        public int GetOrdinal(string name)
        {
            int nIdx;
            if (oC_Ordinal.TryGetValue(name, out nIdx)) return nIdx;
            // An unknown name throws IndexOutOfRangeException, as IDataReader expects, rather than
            // returning -1.
            throw new IndexOutOfRangeException(name);
        }

        public string GetName(int i) { return aoC_Member[i].Name; }

        public Type GetFieldType(int i)
        {
            // Nullable types report their underlying type, for example int? gives Int32, so the
            // consumer sees the plain column type.
            return Nullable.GetUnderlyingType(aoC_Type[i]) ?? aoC_Type[i];
        }

        public string GetDataTypeName(int i) { return GetFieldType(i).Name; }

        public bool IsDBNull(int i) { return GetValue(i) == DBNull.Value; }

        public DataTable GetSchemaTable()
        {
            DataTable oSchema = new DataTable("SchemaTable");
            oSchema.Columns.Add("ColumnName", typeof(string));
            oSchema.Columns.Add("ColumnOrdinal", typeof(int));
            oSchema.Columns.Add("DataType", typeof(Type));
            oSchema.Columns.Add("AllowDBNull", typeof(bool));
            for (int nIdx = 0; nIdx < aoC_Member.Length; nIdx++)
            {
                Type oType = aoC_Type[nIdx];
                // AllowDBNull is true for reference types and Nullable value types, and false for
                // plain value types such as int.
                oSchema.Rows.Add(aoC_Member[nIdx].Name, nIdx, GetFieldType(nIdx), !oType.IsValueType || Nullable.GetUnderlyingType(oType) != null);
            }
            return oSchema;
        }

        public bool GetBoolean(int i) { return Convert.ToBoolean(GetValue(i)); }
        public byte GetByte(int i) { return Convert.ToByte(GetValue(i)); }
        public char GetChar(int i) { return Convert.ToChar(GetValue(i)); }
        public DateTime GetDateTime(int i) { return Convert.ToDateTime(GetValue(i)); }
        public decimal GetDecimal(int i) { return Convert.ToDecimal(GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        /// <summary>
        /// A direct cast, so a null member (DBNull) or a non-Guid value throws
        /// InvalidCastException.
        /// </summary>
        public Guid GetGuid(int i) { return (Guid)GetValue(i); }
        public short GetInt16(int i) { return Convert.ToInt16(GetValue(i)); }
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public long GetInt64(int i) { return Convert.ToInt64(GetValue(i)); }
        public string GetString(int i) { return Convert.ToString(GetValue(i)); }
        public IDataReader GetData(int i) { throw new NotSupportedException(); }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            // A null or non-byte-array value reads as zero bytes.
            byte[] aData = GetValue(i) as byte[] ?? new byte[0];
            // With no buffer the total length is returned, which is how a caller sizes its buffer.
            if (buffer == null) return aData.Length;
            // Copies at most length bytes starting at fieldOffset. For example, 10 bytes with
            // offset 4 and length 8 copy min(8, 6) = 6; an offset past the end copies 0.
            int nCount = (int)Math.Max(0, Math.Min(length, aData.Length - fieldOffset));
            if (nCount > 0) Array.Copy(aData, fieldOffset, buffer, bufferoffset, nCount);
            return nCount;
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            // Only string values have characters; anything else reads as empty, with the same
            // length and offset rules as GetBytes.
            char[] aData = (GetValue(i) as string ?? "").ToCharArray();
            if (buffer == null) return aData.Length;
            int nCount = (int)Math.Max(0, Math.Min(length, aData.Length - fieldoffset));
            if (nCount > 0) Array.Copy(aData, fieldoffset, buffer, bufferoffset, nCount);
            return nCount;
        }
    }
}
