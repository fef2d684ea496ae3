// A stand-in for SQL Server, for the library's tests and example: a TDS 7.4 listener on 127.0.0.1 that
// hands each statement to SQLite (Microsoft.Data.Sqlite), on a database made fresh at each start from
// the schema script. Usage: SqlServer <port> <schema.sql>
using System.Buffers.Binary;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;
using SQLitePCL;

int port = int.Parse(args[0]);
string file = Path.Combine(Path.GetTempPath(), $"sqlserver-stand-in-{port}.db");
// Each start deletes the database and its WAL files, so no data survives a restart, unlike SQL
// Server.
foreach (string suffix in new[] { "", "-wal", "-shm" }) File.Delete(file + suffix);
Session.ConnectionString = "Pooling=False;Data Source=" + file;
using (var setup = Session.Open())
{
    using (var wal = setup.CreateCommand()) { wal.CommandText = "PRAGMA journal_mode=WAL"; wal.ExecuteNonQuery(); }
    foreach (var (sql, _) in TSql.Translate(File.ReadAllText(args[1])))
        using (var create = setup.CreateCommand()) { create.CommandText = sql; create.ExecuteNonQuery(); }
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client).Run());
}

/// <summary>One client connection: its TDS messages and its own SQLite connection.</summary>
class Session
{
    public static string ConnectionString;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly byte[] Transaction = { 1, 0, 0, 0, 0, 0, 0, 0 };
    public static readonly DateTime SqlEpoch = new DateTime(1900, 1, 1);

    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly SqliteConnection db = Open();
    int packetSize = 4096;
    MemoryStream output = new MemoryStream();

    public Session(TcpClient client)
    {
        this.client = client;
        stream = client.GetStream();
    }

    public static SqliteConnection Open()
    {
        var connection = new SqliteConnection(ConnectionString);
        connection.Open();
        // SQL Server's default collation: case-insensitive, trailing spaces ignored.
        connection.CreateCollation("CI_AS", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        // Only EngineEdition gets a value here; any other property name gives NULL, where SQL
        // Server answers many more.
        connection.CreateFunction("serverproperty", (string name) => name == "EngineEdition" ? (object)3L : null);
        raw.sqlite3_busy_timeout(connection.Handle, 30000);
        return connection;
    }

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte status, out byte[] payload))
            {
                // A reset-connection flag only rolls back an open transaction here; SQL Server
                // would also reset the rest of the session state.
                if ((status & 0x08) != 0 && raw.sqlite3_get_autocommit(db.Handle) == 0) Exec("ROLLBACK");
                try
                {
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(payload); break;
                        case 0x01: Batch(payload); break;
                        case 0x03: Rpc(payload); break;
                        case 0x0E: TransactionRequest(payload); break;
                        case 0x06: Done(0xFD, 0x20, 0, 0); break;
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    output = new MemoryStream();
                    Error(e.Message);
                    Done(0xFD, 0x02, 0, 0);
                }
                Flush();
            }
        }
        catch (IOException) { }
        finally
        {
            db.Dispose();
            client.Dispose();
        }
    }

    bool ReadMessage(out byte type, out byte status, out byte[] payload)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = status = 0;
        bool first = true;
        while (true)
        {
            if (!ReadExactly(header)) { payload = null; return false; }
            if (first) { type = header[0]; status = header[1]; first = false; }
            var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - 8];
            if (!ReadExactly(body)) { payload = null; return false; }
            message.Write(body);
            if ((header[1] & 0x01) != 0) break;
        }
        payload = message.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    void Flush()
    {
        byte[] data = output.ToArray();
        output = new MemoryStream();
        byte packetId = 1;
        for (int offset = 0; offset < data.Length || offset == 0; offset += packetSize - 8)
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            var packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + length >= data.Length ? 0x01 : 0x00);
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            stream.Write(packet);
            if (length == 0) break;
        }
    }

    // ---- output ----
    void Byte(int b) => output.WriteByte((byte)b);
    void Bytes(ReadOnlySpan<byte> b) => output.Write(b);
    void UShort(int v) { Byte(v); Byte(v >> 8); }
    void Int(long v) { UShort((int)v & 0xFFFF); UShort((int)(v >> 16) & 0xFFFF); }
    void Long(long v) { Int(v); Int(v >> 32); }
    void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void UsVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

    void Token(byte token, Action body)
    {
        var outer = output;
        output = new MemoryStream();
        body();
        byte[] data = output.ToArray();
        output = outer;
        Byte(token);
        UShort(data.Length);
        Bytes(data);
    }

    void EnvChange(int type, Action values) => Token(0xE3, () => { Byte(type); values(); });

    void Done(byte token, int status, int command, long count)
    {
        Byte(token);
        UShort(status);
        UShort(command);
        Long(count);
    }

    void Error(string message)
    {
        Token(0xAA, () =>
        {
            // Every error goes out as number 50000, severity 16, with SQLite's message text,
            // whereas SQL Server sends each error's own number and severity.
            Int(50000);
            Byte(1);
            Byte(16);
            UsVarChar(message);
            BVarChar("stand-in");
            BVarChar("");
            Int(1);
        });
    }

    // ---- login ----
    void PreLogin()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then their data
        byte[] options = { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF };
        Bytes(options);
        Bytes(new byte[] { 11, 0, 0x08, 0x34, 0, 0, 2, 0, 0 });
    }

    /// <summary>
    /// The user name and password are never read, so any login succeeds, unlike SQL Server; only
    /// the packet size and database name are used.
    /// </summary>
    void Login(byte[] login)
    {
        packetSize = BinaryPrimitives.ReadInt32LittleEndian(login.AsSpan(8));
        int offset = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(68)), length = BinaryPrimitives.ReadUInt16LittleEndian(login.AsSpan(70));
        string database = length > 0 ? Encoding.Unicode.GetString(login, offset, length * 2) : "Solvevex_Test";
        EnvChange(1, () => { BVarChar(database); BVarChar("master"); });
        EnvChange(7, () => { Byte(Collation.Length); Bytes(Collation); Byte(0); });
        EnvChange(4, () => { BVarChar(packetSize.ToString()); BVarChar("4096"); });
        Token(0xAD, () =>
        {
            Byte(1);
            Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar("Microsoft SQL Server");
            Bytes(new byte[] { 11, 0, 0x08, 0x34 });
        });
        Done(0xFD, 0, 0, 0);
    }

    // ---- requests ----
    static int SkipHeaders(byte[] payload) => BinaryPrimitives.ReadInt32LittleEndian(payload);

    void Batch(byte[] payload)
    {
        int start = SkipHeaders(payload);
        Execute(Encoding.Unicode.GetString(payload, start, payload.Length - start), new Dictionary<string, object>(), 0xFD);
    }

    void TransactionRequest(byte[] payload)
    {
        int request = BinaryPrimitives.ReadUInt16LittleEndian(payload.AsSpan(SkipHeaders(payload)));
        // Only begin, commit and rollback act; any other transaction request, such as a savepoint,
        // just gets DONE, unlike SQL Server. BEGIN IMMEDIATE takes SQLite's write lock at once, so
        // a second transaction waits rather than running alongside.
        if (request == 5)
        {
            Exec("BEGIN IMMEDIATE");
            EnvChange(8, () => { Byte(8); Bytes(Transaction); Byte(0); });
        }
        else if (request == 7 || request == 8)
        {
            Exec(request == 7 ? "COMMIT" : "ROLLBACK");
            EnvChange(request == 7 ? 10 : 9, () => { Byte(0); Byte(8); Bytes(Transaction); });
        }
        Done(0xFD, 0, 0, 0);
    }

    void Exec(string sql)
    {
        using var command = db.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    void Rpc(byte[] payload)
    {
        var reader = new ParameterReader(payload, SkipHeaders(payload));
        int nameLength = reader.UShort(); // 0xFFFF and procedure id 10, or the name sp_executesql
        reader.Skip(nameLength == 0xFFFF ? 2 : nameLength * 2);
        reader.UShort();
        var values = new List<(string Name, object Value)>();
        while (!reader.End) values.Add(reader.Parameter());
        var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        // Whatever procedure is named, the call runs as sp_executesql: the first parameter is the
        // statement, the second (the declarations) is skipped, and the rest bind by name, so
        // declared types are never checked.
        foreach (var (name, value) in values.Skip(2)) parameters[name] = value;
        Execute((string)values[0].Value, parameters, 0xFF);
    }

    // Runs each statement of a batch; done is DONE for a batch, DONEINPROC for sp_executesql.
    void Execute(string text, Dictionary<string, object> parameters, byte done)
    {
        foreach (var (sql, kind) in TSql.Translate(text))
        {
            int command = kind switch { "insert" => 0xC3, "update" => 0xC5, "delete" => 0xC4, _ => 0xC1 };
            try
            {
                var (columns, rows) = Query(sql, parameters);
                if (columns == null)
                {
                    Done(done, 0x11, command, raw.sqlite3_changes(db.Handle));
                    continue;
                }
                ResultSet(columns, rows);
                Done(done, 0x11, 0xC1, rows.Count);
            }
            catch (Exception e)
            {
                Error(e.Message);
                Done(done, 0x03, command, 0);
                break;
            }
        }
        Done(done == 0xFD ? (byte)0xFD : (byte)0xFE, 0, 0xC1, 0);
    }

    (List<Column> Columns, List<object[]> Rows) Query(string sql, Dictionary<string, object> parameters)
    {
        var handle = db.Handle;
        if (raw.sqlite3_prepare_v2(handle, sql, out sqlite3_stmt statement) != raw.SQLITE_OK)
            throw new Exception(raw.sqlite3_errmsg(handle).utf8_to_string());
        using (statement)
        {
            for (int i = 1; i <= raw.sqlite3_bind_parameter_count(statement); i++)
            {
                string name = raw.sqlite3_bind_parameter_name(statement, i).utf8_to_string();
                if (!parameters.TryGetValue(name, out object value))
                    throw new Exception($"Must declare the scalar variable \"{name}\".");
                _ = value switch
                {
                    null => raw.sqlite3_bind_null(statement, i),
                    long l => raw.sqlite3_bind_int64(statement, i, l),
                    double d => raw.sqlite3_bind_double(statement, i, d),
                    byte[] b => raw.sqlite3_bind_blob(statement, i, b),
                    _ => raw.sqlite3_bind_text(statement, i, (string)value),
                };
            }
            int count = raw.sqlite3_column_count(statement);
            var rows = new List<object[]>();
            int rc;
            while ((rc = raw.sqlite3_step(statement)) == raw.SQLITE_ROW)
            {
                var row = new object[count];
                for (int i = 0; i < count; i++)
                    row[i] = raw.sqlite3_column_type(statement, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(statement, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(statement, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(statement, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(statement, i).ToArray(),
                        _ => null,
                    };
                rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw new Exception(raw.sqlite3_errmsg(handle).utf8_to_string());
            if (count == 0) return (null, rows);
            var columns = Enumerable.Range(0, count).Select(i => new Column(
                raw.sqlite3_column_name(statement, i).utf8_to_string(),
                raw.sqlite3_column_decltype(statement, i).utf8_to_string(),
                rows.Select(r => r[i]).Where(v => v != null).ToList())).ToList();
            return (columns, rows);
        }
    }

    void ResultSet(List<Column> columns, List<object[]> rows)
    {
        Byte(0x81);
        UShort(columns.Count);
        foreach (var column in columns)
        {
            Int(0);
            // Every column is flagged nullable, whatever its declaration, where SQL Server reports
            // its real nullability.
            UShort(0x01);
            Byte(column.Type);
            switch (column.Type)
            {
                case 0x6A: Byte(17); Byte(38); Byte(column.Scale); break;
                // Text columns always go out as nvarchar(max), not with their declared length as
                // SQL Server sends them.
                case 0xE7: UShort(0xFFFF); Bytes(Collation); break;
                case 0xA5: UShort(0xFFFF); break;
                default: Byte(column.Length); break;
            }
            BVarChar(column.Name);
        }
        foreach (var row in rows)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i], row[i]);
        }
    }

    void Value(Column column, object value)
    {
        if (value == null)
        {
            if (column.Type is 0xE7 or 0xA5) Long(-1); else Byte(0);
            return;
        }
        var c = CultureInfo.InvariantCulture;
        switch (column.Type)
        {
            case 0x26:
                long l = Convert.ToInt64(value, c);
                Byte(column.Length);
                for (int i = 0; i < column.Length; i++) Byte((int)(l >> (8 * i)));
                break;
            case 0x6D: Byte(8); Long(BitConverter.DoubleToInt64Bits(Convert.ToDouble(value, c))); break;
            case 0x6A:
                decimal m = Math.Round(Convert.ToDecimal(value, c), column.Scale);
                decimal scaled = Math.Abs(m) * (decimal)Math.Pow(10, column.Scale);
                int[] bits = decimal.GetBits(decimal.Truncate(scaled));
                Byte(17); Byte(m < 0 ? 0 : 1); Int(bits[0]); Int(bits[1]); Int(bits[2]); Int(0);
                break;
            case 0x6F:
                DateTime d = value is string s ? DateTime.Parse(s, c) : DateTime.FromOADate(Convert.ToDouble(value, c));
                Byte(8);
                Int((d.Date - SqlEpoch).Days);
                // A time that rounds past the day's last tick is held there, whereas SQL Server's
                // datetime rolls it over to the next midnight.
                Int(Math.Min((long)Math.Round(d.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond), 25919999));
                break;
            case 0x24:
                Byte(16);
                Bytes(value is byte[] g ? g : Guid.Parse((string)value).ToByteArray());
                break;
            default:
                byte[] data = column.Type == 0xA5 ? (byte[])value : Encoding.Unicode.GetBytes(Convert.ToString(value, c));
                Long(data.Length);
                if (data.Length > 0) { Int(data.Length); Bytes(data); }
                Int(0);
                break;
        }
    }
}

/// <summary>A result column: its name and the TDS type of its declared SQL Server type, or of its values.</summary>
class Column
{
    public readonly string Name;
    public readonly byte Type, Length, Scale;

    public Column(string name, string declared, List<object> values)
    {
        Name = name;
        // Declared types not listed below, such as bigint, bit or float, go out as nvarchar text,
        // unlike SQL Server.
        string type = declared?.Split('(')[0].Trim().ToLowerInvariant();
        (Type, Length) = type switch
        {
            "int" or "integer" => ((byte)0x26, (byte)4),
            "smallint" => ((byte)0x26, (byte)2),
            "decimal" => ((byte)0x6A, (byte)17),
            "datetime" => ((byte)0x6F, (byte)8),
            "uniqueidentifier" => ((byte)0x24, (byte)16),
            "varbinary" => ((byte)0xA5, (byte)0),
            null => FromValues(values),
            _ => ((byte)0xE7, (byte)0),
        };
        if (Type == 0x6A)
            Scale = declared.Contains(',') ? byte.Parse(declared.Split(',')[1].TrimEnd(')', ' ')) : (byte)0;
    }

    // An expression takes the type of its values: int (bigint past its range), float, binary or text.
    static (byte, byte) FromValues(List<object> values)
    {
        // An expression's type is taken from this result's values, so it can change with the data
        // and is nvarchar when there are no non-null values; SQL Server fixes it from the query.
        if (values.Count > 0 && values.All(v => v is long))
            return (0x26, values.All(v => (long)v is >= int.MinValue and <= int.MaxValue) ? (byte)4 : (byte)8);
        if (values.Count > 0 && values.All(v => v is long or double)) return (0x6D, 8);
        if (values.Count > 0 && values.All(v => v is byte[])) return (0xA5, 0);
        return (0xE7, 0);
    }
}

/// <summary>Reads the parameters of an RPC request: name, status, TYPE_INFO and value.</summary>
class ParameterReader
{
    readonly byte[] data;
    int position;

    public ParameterReader(byte[] data, int position)
    {
        this.data = data;
        this.position = position;
    }

    public bool End => position >= data.Length;
    public void Skip(int count) => position += count;
    public int Byte() => data[position++];
    public int UShort() { int v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(position)); position += 2; return v; }
    int Int() { int v = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(position)); position += 4; return v; }
    long Long() { long v = BinaryPrimitives.ReadInt64LittleEndian(data.AsSpan(position)); position += 8; return v; }
    byte[] Take(int count) { var v = data.AsSpan(position, count).ToArray(); position += count; return v; }

    byte[] Plp()
    {
        if (Long() == -1) return null;
        var value = new MemoryStream();
        for (int chunk; (chunk = Int()) != 0;) value.Write(Take(chunk));
        return value.ToArray();
    }

    /// <summary>
    /// Dates reach SQLite as text to the millisecond, so datetime2 parameters lose finer digits
    /// that SQL Server would keep.
    /// </summary>
    static string Text(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    public (string Name, object Value) Parameter()
    {
        string name = Encoding.Unicode.GetString(Take(Byte() * 2));
        Byte();
        int type = Byte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: // int, bit, float, datetime, uniqueidentifier
            {
                Byte();
                int length = Byte();
                if (length == 0) return (name, null);
                byte[] v = Take(length);
                object value = type switch
                {
                    0x26 => length switch { 1 => (long)v[0], 2 => (long)BitConverter.ToInt16(v), 4 => (long)BitConverter.ToInt32(v), _ => BitConverter.ToInt64(v) },
                    0x68 => (long)v[0],
                    0x6D => length == 4 ? (double)BitConverter.ToSingle(v) : BitConverter.ToDouble(v),
                    0x24 => new Guid(v).ToString().ToUpperInvariant(),
                    _ => Text(Session.SqlEpoch.AddDays(BitConverter.ToInt32(v)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * (TimeSpan.TicksPerSecond / 300.0)))),
                };
                return (name, value);
            }
            case 0x2A: // datetime2
            {
                int scale = Byte(), length = Byte();
                if (length == 0) return (name, null);
                byte[] v = Take(length);
                long time = 0;
                for (int i = length - 4; i >= 0; i--) time = time * 256 + v[i];
                int days = v[length - 3] | v[length - 2] << 8 | v[length - 1] << 16;
                return (name, Text(DateTime.MinValue.AddDays(days).AddTicks(time * (long)Math.Pow(10, 7 - scale))));
            }
            case 0x6A: case 0x6C: // decimal, numeric
            {
                Byte();
                Byte();
                int scale = Byte(), length = Byte();
                if (length == 0) return (name, null);
                bool positive = Byte() == 1;
                byte[] v = Take(length - 1);
                Array.Resize(ref v, 16);
                decimal value = new decimal(BitConverter.ToInt32(v, 0), BitConverter.ToInt32(v, 4), BitConverter.ToInt32(v, 8), !positive, (byte)scale);
                // Decimal parameters are bound as doubles, so digits beyond a double's precision
                // are lost, unlike SQL Server.
                return (name, (double)value);
            }
            case 0xE7: case 0xA5: // nvarchar, varbinary: up to max
            {
                int max = UShort();
                if (type == 0xE7) Skip(5);
                byte[] v;
                if (max == 0xFFFF) v = Plp();
                else { int length = UShort(); v = length == 0xFFFF ? null : Take(length); }
                if (v == null || type == 0xA5) return (name, v);
                return (name, Encoding.Unicode.GetString(v));
            }
            case 0x63: // ntext: a statement of over 4000 characters
            {
                Int();
                Skip(5);
                int length = Int();
                return (name, length == -1 ? null : Encoding.Unicode.GetString(Take(length)));
            }
            default:
                throw new NotSupportedException($"parameter type 0x{type:X2}");
        }
    }
}
