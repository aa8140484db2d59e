// SqlServerStandIn: a plain stand-in for SQL Server, for this project's runs and tests only.
//
// It speaks only the part of TDS 7.4 that Mono's System.Data.SqlClient uses: PRELOGIN (no
// encryption), LOGIN7 (any user and password), SQL batches, RPCs (stored procedures and
// sp_executesql), transaction manager requests and attention. It answers from JSON row files:
// NAME.json in the data folder holds the rows the real server would answer for the procedure,
// table or view NAME (an array of row objects, or an array of such arrays for several result sets).
// A statement is about the name after its first FROM, INTO or UPDATE outside parentheses (where there is
// none, as in `FROM (sub-select) C`, the first one anywhere); a SELECT with none of them is named by its
// first column's name (`SELECT ... AS name`, `SELECT name = ...`).
// It does NOT run T-SQL or the stored procedures' logic: a SELECT is only narrowed by simple
// `col = value` equalities of its WHERE clause, INSERT/UPDATE/DELETE change nothing and report one
// row, and output parameters take their value from the first row of the first result set.
// Every statement is appended to journal.txt in the data folder before it is answered.
//
// Usage: mono SqlServerStandIn.exe [port (14330)] [data folder (current dir)]
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static string DataDir;
        static readonly object JournalLock = new object();

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            DataDir = Path.GetFullPath(args.Length > 1 ? args[1] : ".");
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServerStandIn listening on 127.0.0.1:" + port + ", data folder " + DataDir);
            int spid = 50;
            while (true) // a thread per connection
                new Thread(new Connection(listener.AcceptTcpClient(), ++spid).Run) { IsBackground = true }.Start();
        }

        public static void Log(string msg) { Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + msg); }

        // One line per statement, written and flushed before the answer goes out.
        public static void Journal(string line)
        {
            line = line.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').Replace('\t', ' ');
            lock (JournalLock)
                using (var f = new StreamWriter(Path.Combine(DataDir, "journal.txt"), true, new UTF8Encoding(false)))
                    f.Write(line + "\n"); // flushed when closed
        }
    }

    // A little-endian cursor over a request message.
    public class Reader
    {
        public byte[] B;
        public int Pos;
        public Reader(byte[] b) { B = b; }
        public bool More { get { return Pos < B.Length; } }
        public byte U8() { return B[Pos++]; }
        public int U16() { int v = B[Pos] | B[Pos + 1] << 8; Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(B, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(B, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n)
        {
            if (n < 0 || Pos + n > B.Length) throw new InvalidDataException("request ends too early");
            Pos += n;
            return Slice(Pos - n);
        }
        public string Ucs2(int chars) { return Encoding.Unicode.GetString(Bytes(chars * 2)); }
        public byte[] Slice(int start) { var r = new byte[Pos - start]; Buffer.BlockCopy(B, start, r, 0, r.Length); return r; } // start..Pos
        public byte[] Plp()
        {
            if ((ulong)I64() == ulong.MaxValue) return null;
            var m = new MemoryStream();
            for (int n = I32(); n != 0; n = I32()) m.Write(Bytes(n), 0, n);
            return m.ToArray();
        }
    }

    // A TDS TYPE_INFO, read from an RPC parameter or built for a result column; decodes and encodes values.
    public class TypeInfo
    {
        public byte Type, Prec, Scale;
        public int Len;
        public byte[] Raw;
        public bool Fixed, ByteLen, Plp, Long;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        static readonly CultureInfo Ci = CultureInfo.InvariantCulture;
        static readonly Encoding Ansi = GetAnsi();

        static Encoding GetAnsi()
        {
            try { return Encoding.GetEncoding(1252); } catch { return Encoding.GetEncoding(28591); }
        }

        public static TypeInfo Read(Reader r)
        {
            var t = new TypeInfo();
            int start = r.Pos;
            t.Type = r.U8();
            switch (t.Type)
            {
                case 0x1F: t.Fixed = true; break;                                    // null
                case 0x30: case 0x32: t.Fixed = true; t.Len = 1; break;              // tinyint, bit
                case 0x34: t.Fixed = true; t.Len = 2; break;                         // smallint
                case 0x38: case 0x3A: case 0x3B: case 0x7A: t.Fixed = true; t.Len = 4; break; // int, smalldatetime, real, smallmoney
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: t.Fixed = true; t.Len = 8; break; // money, datetime, float, bigint
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F:  // guid, intn, bitn, fltn, moneyn, datetimn
                    t.ByteLen = true; t.Len = r.U8(); break;
                case 0x6A: case 0x6C: t.ByteLen = true; t.Len = r.U8(); t.Prec = r.U8(); t.Scale = r.U8(); break; // decimal, numeric
                case 0x28: t.ByteLen = true; break;                                  // date
                case 0x29: case 0x2A: case 0x2B: t.ByteLen = true; t.Scale = r.U8(); break; // time, datetime2, datetimeoffset
                case 0xA5: case 0xAD: t.Len = r.U16(); break;                        // varbinary, binary
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: t.Len = r.U16(); r.Bytes(5); break; // (n)varchar, (n)char + collation
                case 0xF1:                                                           // xml (+ optional schema)
                    if (r.U8() == 1) { r.Ucs2(r.U8()); r.Ucs2(r.U8()); r.Ucs2(r.U16()); }
                    t.Plp = true; break;
                case 0x22: case 0x62: t.Long = true; t.Len = r.I32(); break;         // image, sql_variant
                case 0x23: case 0x63: t.Long = true; t.Len = r.I32(); r.Bytes(5); break; // text, ntext
                // Types without a case here, such as table-valued parameters or CLR user types,
                // end the whole request in a SqlServerStandIn error message, although SQL Server
                // accepts them.
                default: throw new NotSupportedException("TDS type 0x" + t.Type.ToString("X2"));
            }
            if (t.Len == 0xFFFF && (t.Type == 0xA5 || t.Type == 0xA7 || t.Type == 0xE7)) t.Plp = true; // (max)
            t.Raw = r.Slice(start);
            return t;
        }

        public static TypeInfo Of(params byte[] typeInfo) { return Read(new Reader(typeInfo)); }

        public object ReadValue(Reader r)
        {
            byte[] d;
            if (Fixed) d = r.Bytes(Len);
            else if (ByteLen) { int n = r.U8(); if (n == 0) return null; d = r.Bytes(n); }
            else if (Plp) { d = r.Plp(); if (d == null) return null; }
            else if (Long) { int n = r.I32(); if (n < 0) return null; d = r.Bytes(n); }
            else { int n = r.U16(); if (n == 0xFFFF) return null; d = r.Bytes(n); }
            return Decode(d);
        }

        object Decode(byte[] d)
        {
            switch (Type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : BitConverter.ToInt64(d, 0);
                case 0x32: case 0x68: return d[0] != 0;
                case 0x3B: case 0x3E: case 0x6D: return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    return (d.Length == 4 ? BitConverter.ToInt32(d, 0) : (long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4)) / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    return d.Length == 4 ? Epoch.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                                         : Epoch.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(BitConverter.ToUInt32(d, 4) / 0.3);
                case 0x6A: case 0x6C:
                    var b = new byte[12];
                    Array.Copy(d, 1, b, 0, Math.Min(12, d.Length - 1));
                    return new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), d[0] == 0, Scale);
                case 0x24: return new Guid(d);
                case 0x28: return Date(d, 0);
                case 0x29: return Time(d, 0, d.Length);
                case 0x2A: return Date(d, d.Length - 3) + Time(d, 0, d.Length - 3);
                case 0x2B:
                    var off = TimeSpan.FromMinutes(BitConverter.ToInt16(d, d.Length - 2));
                    return new DateTimeOffset(Date(d, d.Length - 5) + Time(d, 0, d.Length - 5) + off, off);
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetString(d);
                case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(d).TrimStart('\uFEFF');
                case 0xA5: case 0xAD: case 0x22: return d;
                // sql_variant and any other type without a case here decode to null. Such a
                // parameter therefore reaches the journal and the WHERE narrowing as NULL, while
                // SQL Server reads its value.
                default: return null;
            }
        }

        static long Le(byte[] d, int off, int n)
        {
            long v = 0;
            for (int i = n - 1; i >= 0; i--) v = v << 8 | d[off + i];
            return v;
        }
        static long Pow10(int n) { long v = 1; while (n-- > 0) v *= 10; return v; }
        static DateTime Date(byte[] d, int off) { return DateTime.MinValue.AddDays(Le(d, off, 3)); }
        TimeSpan Time(byte[] d, int off, int n) { return TimeSpan.FromTicks(Le(d, off, n) * Pow10(7 - Scale)); }
        byte[] TimeBytes(TimeSpan t) { return BitConverter.GetBytes(t.Ticks / Pow10(7 - Scale)).Take(Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5).ToArray(); }
        static byte[] DateBytes(DateTime t) { return BitConverter.GetBytes((t.Date - DateTime.MinValue).Days).Take(3).ToArray(); }
        static byte[] Cat(byte[] a, byte[] b) { return a.Concat(b).ToArray(); }

        // The value in this type's wire form, length prefix included.
        public byte[] Encode(object v)
        {
            byte[] d = v == null ? null : Body(v);
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            if (Fixed) { if (d == null) throw new InvalidOperationException("NULL in a fixed-length type"); }
            else if (ByteLen) w.Write((byte)(d == null ? 0 : d.Length));
            else if (Plp)
            {
                if (d == null) w.Write(ulong.MaxValue);
                else { w.Write((long)d.Length); if (d.Length > 0) w.Write(d.Length); }
            }
            else if (Long) w.Write(d == null ? -1 : d.Length);
            else w.Write((ushort)(d == null ? 0xFFFF : d.Length));
            if (d != null) w.Write(d);
            if (Plp && d != null) w.Write(0);
            return m.ToArray();
        }

        byte[] Body(object v)
        {
            switch (Type)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return BitConverter.GetBytes(Convert.ToInt64(v, Ci)).Take(Len).ToArray();
                case 0x32: case 0x68:
                    var s = v as string;
                    return new[] { (byte)((s != null ? s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(v, Ci)) ? 1 : 0) };
                case 0x3B: case 0x3E: case 0x6D:
                    return Len == 4 ? BitConverter.GetBytes((float)Convert.ToDouble(v, Ci)) : BitConverter.GetBytes(Convert.ToDouble(v, Ci));
                case 0x3C: case 0x7A: case 0x6E:
                    long money = (long)Math.Round(Convert.ToDecimal(v, Ci) * 10000m);
                    return Len == 4 ? BitConverter.GetBytes((int)money) : Cat(BitConverter.GetBytes((int)(money >> 32)), BitConverter.GetBytes((uint)money));
                case 0x3A: case 0x3D: case 0x6F:
                    DateTime t = Convert.ToDateTime(v, Ci);
                    int days = (t.Date - Epoch).Days;
                    return Len == 4 ? Cat(BitConverter.GetBytes((ushort)days), BitConverter.GetBytes((ushort)t.TimeOfDay.TotalMinutes))
                                    : Cat(BitConverter.GetBytes(days), BitConverter.GetBytes((uint)Math.Round(t.TimeOfDay.TotalMilliseconds * 0.3)));
                case 0x6A: case 0x6C:
                    var dec = SqlDecimal.ConvertToPrecScale(new SqlDecimal(Convert.ToDecimal(v, Ci)), Prec == 0 ? 38 : Prec, Scale);
                    var bytes = new List<byte> { (byte)(dec.IsPositive ? 1 : 0) };
                    foreach (int x in dec.Data) bytes.AddRange(BitConverter.GetBytes(x));
                    return bytes.Take(Len).ToArray();
                case 0x28: return DateBytes(Convert.ToDateTime(v, Ci));
                case 0x29: return TimeBytes(v is TimeSpan ? (TimeSpan)v : TimeSpan.Parse(v.ToString(), Ci));
                case 0x2A: DateTime dt = Convert.ToDateTime(v, Ci); return Cat(TimeBytes(dt.TimeOfDay), DateBytes(dt));
                case 0x24: return (v is Guid ? (Guid)v : new Guid(v.ToString())).ToByteArray();
                case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetBytes(Convert.ToString(v, Ci));
                case 0xA7: case 0xAF: case 0x23: return Ansi.GetBytes(Convert.ToString(v, Ci));
                case 0xA5: case 0xAD: case 0x22: return (byte[])v;
                default: throw new NotSupportedException("cannot answer in TDS type 0x" + Type.ToString("X2"));
            }
        }
    }

    public class Param // an RPC parameter; Raw is its value as sent
    {
        public string Name; public int Ordinal; public bool Output; public TypeInfo Type; public object Value; public byte[] Raw;
    }

    public class ResultSet
    {
        public List<string> Cols = new List<string>();
        public List<TypeInfo> Types = new List<TypeInfo>();
        public List<object[]> Rows = new List<object[]>();
        public int Col(string name) { return Cols.FindIndex(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase)); }
    }

    // What a statement is about and which rows answer it.
    public static class Data
    {
        static readonly CultureInfo Ci = CultureInfo.InvariantCulture;
        const RegexOptions I = RegexOptions.IgnoreCase;
        const string Name = @"((?:\[[^\]]*\]|[\w#$]+)(?:\.(?:\[[^\]]*\]|[\w#$]+))*)";
        static readonly Regex Clutter = new Regex(@"^\s*(?:SET\s+\w+\s+(?:ON|OFF)\b\s*;?\s*)+", I);
        static readonly Regex ExecRx = new Regex(@"\bEXEC(?:UTE)?\s+(?:@\w+\s*=\s*)?" + Name, I);
        // T-SQL runs a batch that begins with a name, not a keyword, as a call of that procedure.
        static readonly Regex LeadRx = new Regex(@"^\s*" + Name + @"\s*(?:N?'|@|;|$)", I);
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "DECLARE", "SET", "IF", "BEGIN", "MERGE", "TRUNCATE", "CREATE", "ALTER", "DROP", "PRINT", "RETURN" };
        static readonly Regex TargetRx = new Regex(@"\b(?:FROM|INTO|UPDATE)\s+" + Name, I);
        // A SELECT with no FROM, INTO or UPDATE is named by its first column: `name = ...`, `... AS name` or `... name`.
        static readonly Regex FirstColumnRx = new Regex(@"^\s*SELECT\s+(?:DISTINCT\s+)?(?:TOP\s+\d+\s+)?(?:\[?(?<1>\w+)\]?\s*=|[^,]*?\b(?:AS\s+)?\[?(?<1>\w+)\]?\s*(?:,|;|$))", I);
        static readonly Regex WhereRx = new Regex(@"\bWHERE\b", I), EndRx = new Regex(@"\b(?:ORDER|GROUP)\s+BY\b", I), AndRx = new Regex(@"\bAND\b", I);
        static readonly Regex CondRx = new Regex(
            @"^\s*(?:(?:\[[^\]]*\]|\w+)\.)?(?:\[([A-Za-z_][^\]]*)\]|([A-Za-z_]\w*))\s*=\s*(?:N?'((?:[^']|'')*)'|(-?\d+(?:\.\d+)?)|@(\w+))\s*;?\s*$", I);

        // The result sets for a statement's text; null with dml set (INSERT/UPDATE/DELETE cmd code) for a change.
        public static List<ResultSet> Query(string text, Dictionary<string, object> pars, out int dml)
        {
            dml = 0;
            string t = Clutter.Replace(text, ""), quotesOut = Mask(t, false), topLevel = Mask(t, true);
            // A batch of several statements gets a single answer, taken from the first procedure
            // name or target found, where SQL Server answers each statement in turn.
            Match m = ExecRx.Match(quotesOut);
            if (m.Success) return Load(t.Substring(m.Groups[1].Index, m.Groups[1].Length));
            m = LeadRx.Match(t);
            if (m.Success && !Keywords.Contains(m.Groups[1].Value)) return Load(m.Groups[1].Value);
            // INSERT, UPDATE and DELETE get only a count here, even with an OUTPUT clause, which
            // in SQL Server returns rows.
            switch (Regex.Match(t, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant())
            {
                case "INSERT": dml = 0xC3; return null;
                case "DELETE": dml = 0xC4; return null;
                case "UPDATE": dml = 0xC5; return null;
            }
            m = TargetRx.Match(topLevel);
            if (!m.Success) m = TargetRx.Match(quotesOut);
            if (!m.Success) m = FirstColumnRx.Match(topLevel);
            List<ResultSet> sets = m.Success ? Load(t.Substring(m.Groups[1].Index, m.Groups[1].Length)) : null;
            if (sets != null) foreach (var s in sets) Filter(s, t, topLevel, pars);
            return sets;
        }

        // Blanks quoted text (and, with parens, everything inside parentheses but an opening one) so keywords are found at top level only.
        static string Mask(string s, bool parens)
        {
            var b = new StringBuilder(s.Length);
            int depth = 0; bool quoted = false;
            foreach (char c in s)
            {
                bool blank = quoted || c == '\'' || (parens && (depth > 0 || c == ')'));
                if (c == '\'') quoted = !quoted;
                else if (!quoted && parens && c == '(') depth++;
                else if (!quoted && parens && c == ')' && depth > 0) depth--;
                b.Append(blank ? ' ' : c);
            }
            return b.ToString();
        }

        // Keeps the rows that meet the WHERE clause's readable `col = value` conditions.
        static void Filter(ResultSet set, string t, string topLevel, Dictionary<string, object> pars)
        {
            Match where = WhereRx.Match(topLevel);
            if (!where.Success) return;
            int from = where.Index + where.Length;
            Match endMatch = EndRx.Match(topLevel, from);
            int end = endMatch.Success ? endMatch.Index : t.Length;
            var conds = new List<string>();
            foreach (Match a in AndRx.Matches(topLevel.Substring(0, end), from))
            {
                conds.Add(t.Substring(from, a.Index - from));
                from = a.Index + a.Length;
            }
            conds.Add(t.Substring(from, end - from));
            foreach (string cond in conds)
            {
                Match c = CondRx.Match(cond);
                if (!c.Success) continue;
                object val;
                if (c.Groups[3].Success) val = c.Groups[3].Value.Replace("''", "'");
                else if (c.Groups[4].Success) val = decimal.Parse(c.Groups[4].Value, Ci);
                else if (pars == null || !pars.TryGetValue(c.Groups[5].Value, out val)) continue;
                int i = set.Col(c.Groups[1].Success ? c.Groups[1].Value : c.Groups[2].Value);
                // A condition on a column that the JSON rows lack removes every row, where SQL
                // Server would fail with an invalid-column error.
                set.Rows = set.Rows.Where(r => i >= 0 && Same(r[i], val)).ToList();
            }
        }

        static bool Same(object a, object b)
        {
            if (a == null || b == null) return false;
            double x, y;
            if (!(a is string && b is string) && Num(a, out x) && Num(b, out y)) return x == y;
            return string.Equals(Text(a).TrimEnd(' '), Text(b).TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
        }

        static bool Num(object v, out double d)
        {
            d = 0;
            if (v is bool) { d = (bool)v ? 1 : 0; return true; }
            if (v is string) return double.TryParse((string)v, NumberStyles.Float, Ci, out d);
            try { d = Convert.ToDouble(v, Ci); return true; } catch { return false; }
        }

        public static string Text(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss.fff", Ci);
            if (v is DateTimeOffset) return ((DateTimeOffset)v).ToString("yyyy-MM-dd HH:mm:ss.fff zzz", Ci);
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is byte[]) return "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
            return Convert.ToString(v, Ci);
        }

        // A value as a T-SQL literal, for the journal.
        public static string Literal(object v)
        {
            if (v == null) return "NULL";
            if (v is string || v is DateTime || v is DateTimeOffset || v is Guid || v is TimeSpan) return "'" + Text(v).Replace("'", "''") + "'";
            return Text(v);
        }

        // Procedure, table or view name without [ ] and schema prefix.
        public static string Norm(string name)
        {
            name = name.Replace("[", "").Replace("]", "").Trim();
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        // NAME.json's result sets, or null when there is no such file.
        public static List<ResultSet> Load(string name)
        {
            name = Norm(name);
            string path = Directory.GetFiles(Program.DataDir, "*.json")
                .FirstOrDefault(f => Norm(Path.GetFileNameWithoutExtension(f)).Equals(name, StringComparison.OrdinalIgnoreCase));
            if (path == null) return null;
            JToken root;
            using (var jr = new JsonTextReader(File.OpenText(path)) { DateParseHandling = DateParseHandling.None })
                root = JToken.ReadFrom(jr);
            var arr = root as JArray ?? new JArray(root);
            if (arr.Count > 0 && arr.All(x => x is JArray)) return arr.Select(x => ToSet((JArray)x)).ToList();
            return new List<ResultSet> { ToSet(arr) };
        }

        static ResultSet ToSet(JArray rows)
        {
            var set = new ResultSet();
            var objs = rows.OfType<JObject>().ToList();
            // Only nvarchar, int, bigint, float and bit columns come out. JSON dates stay strings,
            // since dates are not parsed, and fractions become float. So columns that SQL Server
            // sends as datetime, decimal or money arrive here as nvarchar or float, and each
            // column's type follows the values in the file, not the real table.
            var kinds = new List<char>(); // s nvarchar, i int, l bigint, f float, b bit, ' ' only nulls so far
            const string nums = "ilf";
            foreach (var p in objs.SelectMany(o => o.Properties()))
            {
                int i = set.Col(p.Name);
                if (i < 0) { set.Cols.Add(p.Name); kinds.Add(' '); i = kinds.Count - 1; }
                char k = Kind(p.Value);
                if (kinds[i] == ' ' || (nums.IndexOf(kinds[i]) >= 0 && nums.IndexOf(k) > nums.IndexOf(kinds[i]))) kinds[i] = k;
            }
            for (int i = 0; i < kinds.Count; i++) if (kinds[i] == ' ') kinds[i] = 's';
            foreach (var o in objs)
            {
                var row = new object[set.Cols.Count];
                foreach (var p in o.Properties()) { int i = set.Col(p.Name); row[i] = Value(p.Value, kinds[i]); }
                set.Rows.Add(row);
            }
            for (int i = 0; i < kinds.Count; i++)
                set.Types.Add(ColumnType(kinds[i], set.Rows.Any(r => r[i] is string && ((string)r[i]).Length > 4000)));
            return set;
        }

        public static TypeInfo ColumnType(char kind, bool max)
        {
            switch (kind)
            {
                case 'i': return TypeInfo.Of(0x26, 4);
                case 'l': return TypeInfo.Of(0x26, 8);
                case 'f': return TypeInfo.Of(0x6D, 8);
                case 'b': return TypeInfo.Of(0x68, 1);
                default: return TypeInfo.Of(new byte[] { 0xE7, (byte)(max ? 0xFF : 0x40), (byte)(max ? 0xFF : 0x1F) }.Concat(TypeInfo.Collation).ToArray());
            }
        }

        static char Kind(JToken v)
        {
            switch (v.Type)
            {
                case JTokenType.Null: case JTokenType.Undefined: return ' ';
                case JTokenType.Integer: var o = ((JValue)v).Value; return o is long ? ((long)o >= int.MinValue && (long)o <= int.MaxValue ? 'i' : 'l') : 'f';
                case JTokenType.Float: return 'f';
                case JTokenType.Boolean: return 'b';
                default: return 's';
            }
        }

        static object Value(JToken v, char kind)
        {
            if (Kind(v) == ' ') return null;
            try
            {
                object o = v is JValue ? ((JValue)v).Value : null;
                switch (kind)
                {
                    case 'i': return Convert.ToInt32(o, Ci);
                    case 'l': return Convert.ToInt64(o, Ci);
                    case 'f': return Convert.ToDouble(o, Ci);
                    case 'b': return Convert.ToBoolean(o, Ci);
                    default: return v.Type == JTokenType.String ? (string)v : v.ToString(Formatting.None);
                }
            }
            catch (Exception e) { Program.Log("value " + v + " does not fit its column, NULL sent: " + e.Message); return null; }
        }
    }

    // One client connection: reads request messages and writes the answers.
    public class Connection
    {
        readonly TcpClient client;
        NetworkStream stream;
        readonly int spid;
        int packetSize = 4096;
        long tran;
        static long lastTran;

        public Connection(TcpClient client, int spid) { this.client = client; this.spid = spid; }

        public void Run()
        {
            try
            {
                using (client)
                {
                    client.NoDelay = true;
                    stream = client.GetStream();
                    byte type;
                    byte[] msg;
                    while ((msg = ReadMessage(out type)) != null)
                    {
                        try { Handle(type, msg); }
                        catch (Exception e)
                        {
                            Program.Log("request type " + type + " not understood: " + e);
                            SendError("SqlServerStandIn could not read the request: " + e.Message);
                        }
                    }
                }
            }
            catch (Exception e) { Program.Log("connection " + spid + " ended: " + e.Message); }
        }

        byte[] ReadMessage(out byte type)
        {
            var m = new MemoryStream();
            var h = new byte[8];
            type = 0;
            for (bool first = true; ; first = false)
            {
                if (!ReadFull(h)) return null;
                if (first) type = h[0];
                var body = new byte[(h[2] << 8 | h[3]) - 8];
                if (!ReadFull(body)) return null;
                m.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return m.ToArray(); // end of message
            }
        }

        bool ReadFull(byte[] b)
        {
            for (int got = 0, n; got < b.Length; got += n)
                if ((n = stream.Read(b, got, b.Length - got)) <= 0) return false;
            return true;
        }

        void Handle(byte type, byte[] msg)
        {
            switch (type)
            {
                case 18: PreLogin(); break;
                case 16: Login(msg); break;
                case 1: Batch(msg); break;
                case 3: Rpc(msg); break;
                case 14: Transaction(msg); break;
                case 6: var w = NewWriter(); Done(w, 0xFD, 0x20, 0, 0); Send(w); break; // attention
                // Bulk load data (packet type 7, as SqlBulkCopy sends after INSERT BULK) and any
                // other type not listed gets an error message here, where SQL Server would take
                // it.
                default: throw new NotSupportedException("TDS packet type " + type);
            }
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS (off)
            byte[] tokens = { 0, 1, 2, 3, 4 }, lens = { 6, 1, 1, 0, 1 }, data = { 13, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 };
            var m = new MemoryStream();
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; offset += lens[i++])
                m.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0, lens[i] }, 0, 5);
            m.WriteByte(0xFF);
            m.Write(data, 0, data.Length);
            Send(m.ToArray());
        }

        void Login(byte[] msg)
        {
            int size = BitConverter.ToInt32(msg, 8);
            int dbOffset = BitConverter.ToUInt16(msg, 68), dbChars = BitConverter.ToUInt16(msg, 70);
            // Any database name is accepted and echoed in the database ENVCHANGE, where SQL Server
            // would refuse a login to a database it does not have. No language ENVCHANGE or
            // informational messages follow, unlike SQL Server's login answer.
            string db = dbChars > 0 ? Encoding.Unicode.GetString(msg, dbOffset, dbChars * 2) : "master";
            var w = NewWriter();
            Token(w, 0xAD, b => // LOGINACK: SQL interface, TDS 7.4, program name and version
            {
                b.Write((byte)1);
                b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(b, "Microsoft SQL Server");
                b.Write(new byte[] { 13, 0, 0x07, 0xD0 });
            });
            EnvChange(w, 1, Encoding.Unicode.GetBytes(db), Encoding.Unicode.GetBytes("master"), db.Length, 6);
            EnvChange(w, 7, TypeInfo.Collation, new byte[0], 5, 0);
            if (size >= 512 && size <= 32767) packetSize = size;
            string ps = packetSize.ToString(CultureInfo.InvariantCulture);
            EnvChange(w, 4, Encoding.Unicode.GetBytes(ps), Encoding.Unicode.GetBytes("4096"), ps.Length, 4);
            Done(w, 0xFD, 0, 0, 0);
            Send(w);
        }

        static void SkipAllHeaders(Reader r)
        {
            int total = BitConverter.ToInt32(r.B, 0);
            if (total >= 4 && total <= r.B.Length) r.Pos = total;
        }

        void Batch(byte[] msg)
        {
            var r = new Reader(msg);
            SkipAllHeaders(r);
            string text = r.Ucs2((msg.Length - r.Pos) / 2);
            Program.Journal(text);
            var w = NewWriter();
            Answer(w, text, null, null, null);
            Send(w);
        }

        void Rpc(byte[] msg)
        {
            var r = new Reader(msg);
            SkipAllHeaders(r);
            int n = r.U16();
            string name = n == 0xFFFF ? ProcIdName(r.U16()) : r.Ucs2(n);
            r.U16(); // option flags
            var ps = new List<Param>();
            while (r.More && r.B[r.Pos] < 0x80) // 0x80/0xFE/0xFF would start a further RPC of a batch: not used
            {
                var p = new Param { Name = r.Ucs2(r.U8()), Ordinal = ps.Count, Output = (r.U8() & 1) != 0, Type = TypeInfo.Read(r) };
                int start = r.Pos;
                p.Value = p.Type.ReadValue(r);
                p.Raw = r.Slice(start);
                ps.Add(p);
            }
            var w = NewWriter();
            if (Data.Norm(name).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string stmt = ps.Count > 0 ? Convert.ToString(ps[0].Value) : "";
                var actual = ps.Skip(2).ToList();
                Program.Journal(stmt + (actual.Count > 0 ? " -- " + Format(actual) : ""));
                var pars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (var p in actual) pars[p.Name.TrimStart('@')] = p.Value;
                Answer(w, stmt, null, pars, actual);
            }
            else
            {
                Program.Journal("EXEC " + name + (ps.Count > 0 ? " " + Format(ps) : ""));
                Answer(w, null, name, null, ps);
            }
            Send(w);
        }

        /// <summary>
        /// Only procedure id 10 gets its real name. The other ids, which SQL Server runs as its
        /// cursor and prepare procedures, get the name built here, which is then looked up as a
        /// JSON file like any procedure.
        /// </summary>
        static string ProcIdName(int id) { return id == 10 ? "sp_executesql" : "sp_procid" + id; }

        static string Format(IEnumerable<Param> ps)
        {
            return string.Join(", ", ps.Select(p => (p.Name == "" ? "" : p.Name + "=") + Data.Literal(p.Value) + (p.Output ? " OUTPUT" : "")));
        }

        // Result sets (or a one-row change count); for RPCs (outs != null) then output values, RETURNSTATUS and DONEPROC.
        void Answer(BinaryWriter w, string text, string proc, Dictionary<string, object> pars, List<Param> outs)
        {
            bool rpc = outs != null;
            int dml = 0;
            List<ResultSet> sets = null;
            try { sets = proc != null ? Data.Load(proc) : Data.Query(text, pars, out dml); }
            catch (Exception e) { dml = 0; sets = null; Program.Log("statement answered with an empty result: " + e.Message); }
            byte done = (byte)(rpc ? 0xFF : 0xFD); // DONEINPROC inside procedures
            if (dml != 0) Done(w, done, 0x10 | (rpc ? 1 : 0), dml, 1);
            else
            {
                // An unknown procedure, table or view, or a statement whose lookup threw, is
                // answered with an empty result set of one unnamed nvarchar column, where SQL
                // Server would send an error.
                if (sets == null || sets.Count == 0) sets = new List<ResultSet> { new ResultSet() };
                for (int i = 0; i < sets.Count; i++)
                {
                    WriteResultSet(w, sets[i]);
                    Done(w, done, 0x10 | (rpc || i < sets.Count - 1 ? 1 : 0), 0xC1, sets[i].Rows.Count);
                }
            }
            if (!rpc) return;
            ResultSet first = dml == 0 && sets[0].Rows.Count > 0 ? sets[0] : null;
            foreach (var p in outs.Where(x => x.Output))
            {
                byte[] value = p.Raw;
                int c = first == null ? -1 : first.Col(p.Name.TrimStart('@'));
                try { value = p.Type.Encode(c >= 0 ? first.Rows[0][c] : p.Value); }
                catch (Exception e) { Program.Log("output " + p.Name + " keeps the value as sent: " + e.Message); }
                w.Write((byte)0xAC); // RETURNVALUE: ordinal, name, status (output), user type, flags, TYPE_INFO, value
                w.Write((ushort)p.Ordinal);
                BVarChar(w, p.Name);
                w.Write(new byte[] { 1, 0, 0, 0, 0, 0, 0 });
                w.Write(p.Type.Raw);
                w.Write(value);
            }
            // The return status is always 0, whatever the procedure would have returned in SQL
            // Server.
            w.Write(new byte[] { 0x79, 0, 0, 0, 0 }); // RETURNSTATUS 0
            Done(w, 0xFE, 0, 0xE0, 0);
        }

        static void WriteResultSet(BinaryWriter w, ResultSet set)
        {
            if (set.Cols.Count == 0) { set.Cols.Add(""); set.Types.Add(Data.ColumnType('s', false)); }
            w.Write((byte)0x81); // COLMETADATA
            w.Write((ushort)set.Cols.Count);
            for (int i = 0; i < set.Cols.Count; i++)
            {
                w.Write(new byte[] { 0, 0, 0, 0, 1, 0 }); // user type, flags (nullable)
                w.Write(set.Types[i].Raw);
                BVarChar(w, set.Cols[i]);
            }
            foreach (var row in set.Rows)
            {
                w.Write((byte)0xD1); // ROW
                for (int i = 0; i < row.Length; i++) w.Write(set.Types[i].Encode(row[i]));
            }
        }

        void Transaction(byte[] msg)
        {
            var r = new Reader(msg);
            SkipAllHeaders(r);
            int request = r.U16();
            var w = NewWriter();
            // The isolation level and transaction name sent with the begin request are not read,
            // so every transaction starts alike, where SQL Server applies them.
            if (request == 5) // begin: a new 8-byte transaction descriptor
            {
                Program.Journal("BEGIN TRAN");
                tran = Interlocked.Increment(ref lastTran);
                EnvChange(w, 8, BitConverter.GetBytes(tran), new byte[0], 8, 0);
            }
            else if (request == 7 || request == 8) // commit, rollback (a named rollback goes to a savepoint: the transaction goes on)
            {
                Program.Journal(request == 7 ? "COMMIT TRAN" : "ROLLBACK TRAN");
                // A commit that also asks for a new transaction to begin at once only ends the
                // current one here, where SQL Server would start the next one too.
                if (request == 7 || !r.More || r.U8() == 0) EnvChange(w, (byte)(request == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(tran), 0, 8);
            }
            else Program.Journal("TRAN REQUEST " + request);
            Done(w, 0xFD, 0, 0, 0);
            Send(w);
        }

        void SendError(string text)
        {
            if (text.Length > 2000) text = text.Substring(0, 2000);
            var w = NewWriter();
            Token(w, 0xAA, b => // ERROR: number, state, class, message, server, procedure, line
            {
                b.Write(new byte[] { 0x50, 0xC3, 0, 0, 1, 16 });
                b.Write((ushort)text.Length);
                b.Write(Encoding.Unicode.GetBytes(text));
                BVarChar(b, "SqlServerStandIn");
                BVarChar(b, "");
                b.Write(1);
            });
            Done(w, 0xFD, 0x02, 0, 0);
            try { Send(w); } catch (Exception e) { Program.Log("could not send error: " + e.Message); }
        }

        static BinaryWriter NewWriter() { return new BinaryWriter(new MemoryStream()); }

        static void BVarChar(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            var m = new MemoryStream();
            body(new BinaryWriter(m));
            w.Write(token);
            w.Write((ushort)m.Length);
            w.Write(m.ToArray());
        }

        // ENVCHANGE; lengths are in characters for text values and in bytes for binary ones.
        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue, int newLen, int oldLen)
        {
            Token(w, 0xE3, b => { b.Write(type); b.Write((byte)newLen); b.Write(newValue); b.Write((byte)oldLen); b.Write(oldValue); });
        }

        static void Done(BinaryWriter w, byte token, int status, int cmd, long count)
        {
            w.Write(token); w.Write((ushort)status); w.Write((ushort)cmd); w.Write(count);
        }

        void Send(BinaryWriter w) { Send(((MemoryStream)w.BaseStream).ToArray()); }

        // Splits a reply into tabular-result packets of the agreed packet size.
        void Send(byte[] payload)
        {
            int max = packetSize - 8;
            byte id = 1;
            for (int off = 0; off == 0 || off < payload.Length; off += max)
            {
                int n = Math.Min(max, payload.Length - off);
                var p = new byte[n + 8]; // header: type 4, status (1 = end of message), length, spid, packet id, window
                new byte[] { 4, (byte)(off + n >= payload.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, id++, 0 }.CopyTo(p, 0);
                Buffer.BlockCopy(payload, off, p, 8, n);
                stream.Write(p, 0, p.Length);
            }
        }
    }
}
