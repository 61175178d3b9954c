// A stand-in for SQL Server, not SQL Server: it speaks just enough TDS 7.4 on 127.0.0.1 for
// 懒程序员工具's ClassMaker (PRELOGIN without encryption, LOGIN7, SQL batch, sp_executesql RPC)
// and answers its three statements from the tables of a schema script loaded into SQLite.
// The program reads only the field types of "Select * from [T]", so the stand-in sends no rows for it.
// Start: dotnet run --project stubs/SqlServer -- <schema.sql> [port]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        const int PacketSize = 4096;
        const RegexOptions Sql = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static SqliteConnection db;

        public static void Main(string[] args)
        {
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            SqliteCommand load = db.CreateCommand();
            load.CommandText = Regex.Replace(File.ReadAllText(args[0]), @"\(\s*max\s*\)", "(-1)", Sql);
            load.ExecuteNonQuery();
            int port = args.Length > 1 ? int.Parse(args[1]) : 1433;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: Login(w, message); break;
                            case 0x01: Execute(w, Encoding.Unicode.GetString(message, BitConverter.ToInt32(message, 0), message.Length - BitConverter.ToInt32(message, 0)), new Dictionary<string, string>(), 0xFD); break;
                            case 0x03: Rpc(w, message); break;
                            case 0x06: Done(w, 0xFD, 0x20, 0); break;
                            default: Error(w, 0xFD, 0, "The stand-in does not handle TDS message type " + type + "."); break;
                        }
                        Send(stream, reply.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // One client message, joined from its packets; null when the client has gone.
        static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (stream.ReadAtLeast(header, 8, false) < 8)
                {
                    return null;
                }
                type = header[0];
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                if (stream.ReadAtLeast(data, data.Length, false) < data.Length)
                {
                    return null;
                }
                body.Write(data, 0, data.Length);
            } while ((header[1] & 0x01) == 0);
            return body.ToArray();
        }

        static void Send(Stream stream, byte[] data)
        {
            int offset = 0;
            byte packet = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + size == data.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0 }, 0, 8);
                stream.Write(data, offset, size);
                offset += size;
            } while (offset < data.Length);
        }

        // Options VERSION and ENCRYPTION (not supported), then the terminator.
        static void PreLogin(BinaryWriter w)
        {
            w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
        }

        /// <summary>
        /// Unlike SQL Server, which checks the credentials and that the database exists, this stub
        /// reads only the database name from LOGIN7 and accepts any user, password or database.
        /// </summary>
        static void Login(BinaryWriter w, byte[] login)
        {
            int at = BitConverter.ToUInt16(login, 68), length = BitConverter.ToUInt16(login, 70);
            string database = length > 0 ? Encoding.Unicode.GetString(login, at, length * 2) : "master";
            Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, database); BVarChar(t, "master"); });
            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)Collation.Length); t.Write(Collation); t.Write((byte)0); });
            Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, PacketSize.ToString()); BVarChar(t, PacketSize.ToString()); });
            // The LOGINACK is fixed in this stub. It reports the same TDS and server version
            // whatever version the client's LOGIN7 asked for, where SQL Server answers with the
            // version it agrees to.
            Token(w, 0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarChar(t, "Microsoft SQL Server"); t.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
            Done(w, 0xFD, 0, 0);
        }

        // sp_executesql: its statement, the declaration of its parameters, then their values.
        static void Rpc(BinaryWriter w, byte[] message)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(message));
            // The ALL_HEADERS block is skipped unread, so the stub keeps no transactions.
            r.ReadBytes(r.ReadInt32() - 4);
            ushort nameLength = r.ReadUInt16();
            string procedure = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16();
            List<string> values = new List<string>();
            Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                // Only nvarchar parameters are read here. SQL Server's sp_executesql also takes
                // int, datetime and other types, which this stub answers with an error.
                if (r.ReadByte() != 0xE7)
                {
                    Error(w, 0xFF, 0, "The stand-in takes only nvarchar parameters.");
                    Done(w, 0xFE, 0, 0);
                    return;
                }
                ushort maxLength = r.ReadUInt16();
                r.ReadBytes(5);
                string value = maxLength == 0xFFFF ? ReadPlp(r) : ReadShort(r);
                values.Add(value);
                parameters[name] = value;
            }
            // Every procedure but sp_executesql, whether named or sent by id, gets an error in
            // this stub. SQL Server runs any stored procedure.
            if (!procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
            {
                Error(w, 0xFF, 0, "The stand-in runs no procedure but sp_executesql.");
            }
            else
            {
                Execute(w, values[0], parameters, 0xFF);
            }
            // RETURNSTATUS is always 0 here, even after an error.
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0);
        }

        static string ReadShort(BinaryReader r)
        {
            ushort length = r.ReadUInt16();
            return length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
        }

        static string ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
            {
                return null;
            }
            MemoryStream text = new MemoryStream();
            for (uint chunk = r.ReadUInt32(); chunk > 0; chunk = r.ReadUInt32())
            {
                text.Write(r.ReadBytes((int)chunk));
            }
            return Encoding.Unicode.GetString(text.ToArray());
        }

        // The three statements of ClassMaker, answered from SQLite; done is DONE (batch) or DONEINPROC (RPC).
        static void Execute(BinaryWriter w, string sql, Dictionary<string, string> parameters, byte done)
        {
            Match match;
            lock (db)
            {
                try
                {
                    // Statements are matched against whole-text patterns, so only these three
                    // shapes run. Any other SQL, even one of these with an added clause, gets an
                    // error instead of being executed as SQL Server would.
                    if (Regex.IsMatch(sql, @"^\s*select\s+name\s+from\s+sysobjects\s+where\s+type\s*=\s*'U'\s*;?\s*$", Sql))
                    {
                        List<object[]> rows = new List<object[]>();
                        SqliteCommand cmd = db.CreateCommand();
                        cmd.CommandText = "select name from sqlite_master where type = 'table' and name not like 'sqlite!_%' escape '!' order by rowid";
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                rows.Add(new object[] { reader.GetString(0) });
                            }
                        }
                        Result(w, new[] { "name" }, new[] { "nvarchar(128)" }, rows, done);
                    }
                    else if ((match = Regex.Match(sql, @"^\s*select\s+\*\s+from\s+syscolumns\s+where\s+id\s*=\s*object_id\s*\(\s*(@\w+)\s*\)\s*;?\s*$", Sql)).Success)
                    {
                        List<object[]> rows = new List<object[]>();
                        // The parameter is used as the bare SQLite table name. A schema-qualified
                        // or bracketed name such as dbo.T finds no columns here, though object_id
                        // in SQL Server resolves it.
                        foreach (string[] column in Columns(parameters.GetValueOrDefault(match.Groups[1].Value) ?? ""))
                        {
                            SqlType type = Describe(column[1]);
                            // Only four of syscolumns' columns are sent: name, type, length and
                            // isnullable. SQL Server's "select *" on syscolumns returns many more.
                            rows.Add(new object[] { column[0], type.Id, type.Length, column[2] == "1" ? 1 : 0 });
                        }
                        Result(w, new[] { "name", "type", "length", "isnullable" }, new[] { "nvarchar(128)", "tinyint", "smallint", "int" }, rows, done);
                    }
                    else if ((match = Regex.Match(sql, @"^\s*select\s+\*\s+from\s+\[((?:[^\]]|\]\])*)\]\s*;?\s*$", Sql)).Success)
                    {
                        string table = match.Groups[1].Value.Replace("]]", "]");
                        List<string[]> columns = Columns(table);
                        if (columns.Count == 0)
                        {
                            Error(w, done, 208, "Invalid object name '" + table + "'.");
                            return;
                        }
                        Result(w, columns.ConvertAll(c => c[0]).ToArray(), columns.ConvertAll(c => c[1]).ToArray(), new List<object[]>(), done);
                    }
                    else
                    {
                        Error(w, done, 0, "The SQL Server stand-in does not run this statement: " + sql);
                    }
                }
                catch (NotSupportedException e)
                {
                    Error(w, done, 0, e.Message);
                }
            }
        }

        // Name, declared type and 1 when it may be null, for each column of a table in column order.
        static List<string[]> Columns(string table)
        {
            List<string[]> columns = new List<string[]>();
            SqliteCommand cmd = db.CreateCommand();
            cmd.CommandText = "select name, type, \"notnull\" = 0 and pk = 0 from pragma_table_info($table) order by cid";
            cmd.Parameters.AddWithValue("$table", table);
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    columns.Add(new[] { reader.GetString(0), reader.GetString(1), reader.GetInt64(2).ToString() });
                }
            }
            return columns;
        }

        record SqlType(byte Id, short Length, byte[] Info);

        // SQL Server's type id, the length in bytes that syscolumns gives, and the TDS TYPE_INFO of a declared type.
        static SqlType Describe(string declared)
        {
            Match m = Regex.Match(declared.ToLowerInvariant(), @"^\s*(\w+)\s*(?:\(\s*(-?\d+)\s*(?:,\s*(\d+)\s*)?\))?");
            int size = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 1;
            switch (m.Groups[1].Value)
            {
                case "int": return new SqlType(56, 4, new byte[] { 0x26, 4 });
                case "bigint": return new SqlType(127, 8, new byte[] { 0x26, 8 });
                case "smallint": return new SqlType(52, 2, new byte[] { 0x26, 2 });
                case "tinyint": return new SqlType(48, 1, new byte[] { 0x26, 1 });
                case "bit": return new SqlType(104, 1, new byte[] { 0x68, 1 });
                case "datetime": return new SqlType(61, 8, new byte[] { 0x6F, 8 });
                case "date": return new SqlType(40, 3, new byte[] { 0x28 });
                case "money": return new SqlType(60, 8, new byte[] { 0x6E, 8 });
                case "float": return new SqlType(62, 8, new byte[] { 0x6D, 8 });
                case "real": return new SqlType(59, 4, new byte[] { 0x6D, 4 });
                case "uniqueidentifier": return new SqlType(36, 16, new byte[] { 0x24, 16 });
                case "decimal":
                case "numeric":
                    int precision = m.Groups[2].Success ? size : 18;
                    int scale = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
                    short length = (short)(precision <= 9 ? 5 : precision <= 19 ? 9 : precision <= 28 ? 13 : 17);
                    return new SqlType((byte)(m.Groups[1].Value == "decimal" ? 106 : 108), length, new byte[] { 0x6A, 17, (byte)precision, (byte)scale });
                case "nvarchar": return Sized(231, 0xE7, size < 0 ? -1 : size * 2);
                case "nchar": return Sized(239, 0xEF, size * 2);
                case "varchar": return Sized(167, 0xA7, size);
                case "char": return Sized(175, 0xAF, size);
                case "varbinary": return Sized(165, 0xA5, size);
                case "ntext": return new SqlType(99, 16, Sized(0, 0xE7, -1).Info);
                case "text": return new SqlType(35, 16, Sized(0, 0xA7, -1).Info);
                case "image": return new SqlType(34, 16, Sized(0, 0xA5, -1).Info);
                default: throw new NotSupportedException("The stand-in does not know the type " + declared + ".");
            }
        }

        // A type with a maximum length in bytes (-1 for max); the text types carry the collation.
        static SqlType Sized(byte id, byte tds, int length)
        {
            MemoryStream info = new MemoryStream();
            info.WriteByte(tds);
            info.Write(BitConverter.GetBytes((ushort)(length < 0 ? 0xFFFF : length)));
            if (tds != 0xA5)
            {
                info.Write(Collation);
            }
            return new SqlType(id, (short)length, info.ToArray());
        }

        // COLMETADATA, a ROW for each row (strings as nvarchar, integers as INTN), then the DONE token.
        static void Result(BinaryWriter w, string[] names, string[] types, List<object[]> rows, byte done)
        {
            SqlType[] described = Array.ConvertAll(types, Describe);
            w.Write((byte)0x81);
            w.Write((ushort)names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write(described[i].Info);
                BVarChar(w, names[i]);
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                foreach (object value in row)
                {
                    switch (value)
                    {
                        case string s: w.Write((ushort)(s.Length * 2)); w.Write(Encoding.Unicode.GetBytes(s)); break;
                        case byte b: w.Write((byte)1); w.Write(b); break;
                        case short n: w.Write((byte)2); w.Write(n); break;
                        case int n: w.Write((byte)4); w.Write(n); break;
                    }
                }
            }
            Done(w, done, 0x10, rows.Count);
        }

        static void Error(BinaryWriter w, byte done, int number, string message)
        {
            Token(w, 0xAA, t =>
            {
                t.Write(number);
                t.Write((byte)1);
                t.Write((byte)16);
                t.Write((ushort)message.Length);
                t.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(t, "SqlServerStandIn");
                BVarChar(t, "");
                t.Write(1);
            });
            Done(w, done, 0x02, 0);
        }

        static void Done(BinaryWriter w, byte token, ushort status, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(count);
        }

        static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            MemoryStream data = new MemoryStream();
            body(new BinaryWriter(data));
            w.Write(token);
            w.Write((ushort)data.Length);
            w.Write(data.ToArray());
        }

        static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
