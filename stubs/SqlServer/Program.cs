// SQL Server stand-in for the food-ordering site; it is not SQL Server. It listens on
// 127.0.0.1 at the port of the site's connection string FoodieDBcon, speaks the part of SQL
// Server's TDS protocol that Mono's SqlClient uses, and hands every statement on to MariaDB
// through MySqlConnector: stored-procedure calls by name with their parameters, sp_executesql
// with its parameters, a batch that is only a procedure's name as that procedure's call, and
// any other batch as it is. It checks no login or password.
// Usage: SqlServer [port] [MariaDB connection string]
using System.Data;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

// Each accepted connection runs on its own background thread with its own MariaDB connection;
// every TDS message is read whole, answered with one token stream, and split back into packets of
// at most 4096 bytes.
var port = args.Length > 0 ? int.Parse(args[0]) : 1433;
var mariaDb = args.Length > 1 ? args[1]
    : "Server=/run/mysqld/mysqld.sock;Protocol=Unix;User ID=foodie;Password=foodie;Database=FoodieDB";
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    new Thread(new TdsSession(client, mariaDb).Run) { IsBackground = true }.Start();
}

/// <summary>One client connection: reads TDS messages and answers each of them.</summary>
sealed class TdsSession(TcpClient client, string mariaDb)
{
    const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Rpc = 0x03;
    const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
    const ushort CmdSelect = 0xC1, CmdOther = 0xE0;
    const ushort SpExecuteSql = 10;
    const int PacketSize = 4096;

    readonly NetworkStream stream = client.GetStream();

    public void Run()
    {
        using var db = new MySqlConnection(mariaDb);
        try
        {
            while (ReadMessage() is var (type, message))
            {
                var answer = new TokenWriter();
                switch (type)
                {
                    case PreLogin: WritePreLogin(answer); break;
                    case Login7: WriteLogin(answer); break;
                    case SqlBatch: RunBatch(db, message, answer); break;
                    case Rpc: RunRpc(db, message, answer); break;
                    default: throw new InvalidDataException($"TDS message type {type} is not handled");
                }
                Send(answer.ToArray());
            }
        }
        catch (Exception e) when (e is IOException or SocketException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally { client.Dispose(); }
    }

    (byte Type, byte[] Message)? ReadMessage()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        byte type;
        do
        {
            try { stream.ReadExactly(header); }
            catch (EndOfStreamException) { return null; }
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 0x01) == 0);
        return (type, message.ToArray());
    }

    void Send(byte[] data)
    {
        byte packetId = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(PacketSize - 8, data.Length - offset);
            var packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            offset += length;
            packet[1] = (byte)(offset >= data.Length ? 0x01 : 0x00); // end of message
            stream.Write(packet);
        } while (offset < data.Length);
    }

    static void WritePreLogin(TokenWriter w)
    {
        // VERSION (6 bytes at offset 11), ENCRYPTION (1 byte at offset 17) = NOT_SUP, terminator
        w.Bytes(0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF);
        w.Bytes(0x10, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02);
    }

    static void WriteLogin(TokenWriter w)
    {
        w.Bytes(0xE3, 0x08, 0x00, 0x07, 0x05); // ENVCHANGE collation: new value (5 bytes), no old one
        w.Bytes(TokenWriter.Collation);
        w.Byte(0x00);
        const string program = "SQL Server stand-in";
        w.Byte(0xAD);
        w.UInt16((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
        w.Bytes(0x01, 0x74, 0x00, 0x00, 0x04);
        w.BVarChar(program);
        w.Bytes(0x10, 0x00, 0x00, 0x00);
        w.Done(Done, 0, 0, 0);
    }

    static void RunBatch(MySqlConnection db, byte[] message, TokenWriter w)
    {
        int allHeaders = BitConverter.ToInt32(message, 0);
        var sql = Encoding.Unicode.GetString(message, allHeaders, message.Length - allHeaders).Trim();
        var cmd = new MySqlCommand(sql, db);
        if (Regex.IsMatch(sql, @"^\w+$"))
        {
            cmd.CommandType = CommandType.StoredProcedure;
        }
        Execute(db, cmd, w, Done, Done);
    }

    static void RunRpc(MySqlConnection db, byte[] message, TokenWriter w)
    {
        var r = new TokenReader(message, BitConverter.ToInt32(message, 0));
        int nameLength = r.UInt16();
        ushort procId = nameLength == 0xFFFF ? r.UInt16() : (ushort)0;
        string name = nameLength == 0xFFFF ? null : r.Unicode(nameLength * 2);
        r.UInt16(); // option flags

        var parameters = new List<(string Name, object Value)>();
        while (!r.End)
        {
            var parameterName = r.Unicode(r.Byte() * 2);
            r.Byte(); // status
            parameters.Add((parameterName, r.Value()));
        }

        var cmd = new MySqlCommand { Connection = db };
        if (procId == SpExecuteSql)
        {
            cmd.CommandText = (string)parameters[0].Value;
            parameters.RemoveRange(0, Math.Min(2, parameters.Count));
        }
        else if (name == null)
        {
            // Only sp_executesql among the numbered system procedures is run; any other ProcID,
            // such as sp_prepare, gets error 50000 here, whereas SQL Server would run it.
            w.Error(50000, $"ProcID {procId} is not handled by the stand-in");
            w.Done(DoneProc, DoneError, 0, 0);
            return;
        }
        else
        {
            cmd.CommandText = name;
            cmd.CommandType = CommandType.StoredProcedure;
        }
        foreach (var (parameterName, value) in parameters)
        {
            cmd.Parameters.AddWithValue(parameterName, value);
        }
        Execute(db, cmd, w, DoneInProc, DoneProc);
    }

    /// <summary>Runs the command on MariaDB and writes its result sets, rows affected or error.</summary>
    static void Execute(MySqlConnection db, MySqlCommand cmd, TokenWriter w, byte resultDone, byte finalDone)
    {
        try
        {
            if (db.State != ConnectionState.Open)
            {
                db.Open();
            }
            int affected;
            using (var reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0) continue;
                    w.ColumnMetadata(reader);
                    long rows = 0;
                    for (; reader.Read(); rows++)
                    {
                        w.Row(reader);
                    }
                    w.Done(resultDone, DoneMore | DoneCount, CmdSelect, rows);
                } while (reader.NextResult());
                reader.Close();
                affected = reader.RecordsAffected;
            }
            w.Done(finalDone, affected >= 0 ? DoneCount : (ushort)0, CmdOther, Math.Max(affected, 0));
        }
        catch (Exception e)
        {
            w.Error(e is MySqlException m ? m.Number : 50000, e.Message);
            w.Done(finalDone, DoneError, 0, 0);
        }
        finally
        {
            cmd.Dispose();
        }
    }
}

/// <summary>Builds a TDS message body (little-endian, as TDS tokens are).</summary>
sealed class TokenWriter
{
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];

    readonly MemoryStream buffer = new();
    readonly BinaryWriter w;

    public TokenWriter() => w = new BinaryWriter(buffer);

    public byte[] ToArray() => buffer.ToArray();
    public void Byte(byte value) => w.Write(value);
    public void Bytes(params byte[] values) => w.Write(values);
    public void UInt16(ushort value) => w.Write(value);
    public void BVarChar(string s)
    {
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    public void Done(byte token, ushort status, ushort curCmd, long count)
    {
        w.Write(token);
        w.Write(status);
        w.Write(curCmd);
        w.Write(count);
    }

    public void ColumnMetadata(IDataRecord record)
    {
        // Every column is declared as nullable NVARCHAR(4000) whatever its MariaDB type, and Row
        // sends each value as invariant-culture text cut to 4000 characters, whereas SQL Server
        // describes and sends each column's real type.
        w.Write((byte)0x81);
        w.Write((ushort)record.FieldCount);
        for (int i = 0; i < record.FieldCount; i++)
        {
            w.Write(0);                 // UserType
            w.Write((ushort)0x0001);    // Flags: nullable
            w.Write((byte)0xE7);        // NVARCHAR
            w.Write((ushort)8000);
            w.Write(Collation);
            BVarChar(record.GetName(i));
        }
    }

    public void Row(IDataRecord record)
    {
        w.Write((byte)0xD1);
        for (int i = 0; i < record.FieldCount; i++)
        {
            if (record.IsDBNull(i))
            {
                w.Write((ushort)0xFFFF);
                continue;
            }
            var text = Convert.ToString(record.GetValue(i), CultureInfo.InvariantCulture);
            var bytes = Encoding.Unicode.GetBytes(text.Length > 4000 ? text[..4000] : text);
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }
    }

    public void Error(int number, string message)
    {
        const string server = "stand-in";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        w.Write(number);
        w.Write((byte)1);   // state
        // Every error goes out with state 1 and severity 16, whereas SQL Server sets both
        // according to the error.
        w.Write((byte)16);  // class
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(server);
        w.Write((byte)0);   // procedure name
        w.Write(0);         // line
    }
}

/// <summary>Reads the fields of a TDS RPC request.</summary>
sealed class TokenReader(byte[] data, int position)
{
    public bool End => position >= data.Length;
    public byte Byte() => data[position++];
    public ushort UInt16() { var v = BitConverter.ToUInt16(data, position); position += 2; return v; }
    public string Unicode(int bytes) { var s = Encoding.Unicode.GetString(data, position, bytes); position += bytes; return s; }

    /// <summary>A parameter's TYPE_INFO and value; strings come as NVARCHAR.</summary>
    public object Value()
    {
        byte type = Byte();
        if (type != 0xE7)
        {
            // Only NVARCHAR parameters are read here; an int, date or other typed parameter, which
            // SQL Server accepts, throws and ends the whole session.
            throw new InvalidDataException($"parameter type 0x{type:X2} is not handled");
        }
        ushort maxLength = UInt16();
        position += 5; // collation
        if (maxLength != 0xFFFF)
        {
            ushort length = UInt16();
            return length == 0xFFFF ? DBNull.Value : Unicode(length);
        }
        // PLP: total length (8 bytes), then chunks each with a 4-byte length, ended by 0
        if (BitConverter.ToUInt64(data, position) == ulong.MaxValue)
        {
            position += 8;
            return DBNull.Value;
        }
        position += 8;
        var text = new StringBuilder();
        for (int chunk; (chunk = BitConverter.ToInt32(data, position)) != 0;)
        {
            position += 4;
            text.Append(Unicode(chunk));
        }
        position += 4;
        return text.ToString();
    }
}
