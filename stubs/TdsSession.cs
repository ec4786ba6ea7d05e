/*
 * Part of the SQL Server stand-in (see Program.cs): one client connection speaking TDS 7.4 in
 * clear text (PRELOGIN is answered with ENCRYPT_NOT_SUP). LOGIN7 checks user, password and
 * database; SQL batches and sp_executesql calls run as they are on the database's SQLite file,
 * parameters bound by name; transaction manager requests begin, commit and roll back a SQLite
 * transaction. What SQLite refuses goes back as a SQL error. Answers go out in packets no larger
 * than the size agreed at login.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace Stubs
{
    public class TdsSession
    {
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10;
        const ushort SelectCommand = 0xC1;
        /// <summary>Latin1_General, case-insensitive (LCID 0x0409).</summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly byte[] ServerVersion = { 15, 0, 0x07, 0xD0 };
        static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly TdsServer server;
        readonly MemoryStream output = new MemoryStream();
        readonly BinaryWriter w;
        int packetSize = 4096;
        SqliteConnection db;
        SqliteTransaction transaction;
        long transactionId;

        public TdsSession(TcpClient client, TdsServer server)
        {
            this.client = client;
            this.server = server;
            stream = client.GetStream();
            w = new BinaryWriter(output);
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] message;
                while ((message = ReadMessage(out type)) != null)
                {
                    var r = new BinaryReader(new MemoryStream(message));
                    if (type == 0x12) PreLogin();
                    else if (type == 0x10)
                    {
                        if (!Login(message)) { Send(); return; }
                    }
                    else
                    {
                        byte done = type == 0x03 ? DONEPROC : DONE;
                        try
                        {
                            r.BaseStream.Position = r.ReadInt32(); // ALL_HEADERS
                            if (type == 0x01) Execute(Encoding.Unicode.GetString(r.ReadBytes(message.Length)), new KeyValuePair<string, object>[0], done);
                            else if (type == 0x03) Rpc(r);
                            else if (type == 0x0E) TransactionManager(r);
                            else throw new NotSupportedException("The stand-in takes no TDS message of type 0x" + type.ToString("X2") + ".");
                        }
                        catch (Exception ex)
                        {
                            output.SetLength(0);
                            Error(ex is SqliteException ? 50000 : 40000, 16, ex.Message);
                            Done(done, DoneError, 0, 0);
                        }
                    }
                    Send();
                }
            }
            catch (IOException) { }
            finally
            {
                if (db != null) db.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                type = 0;
                if (!ReadFully(header)) return null;
                type = header[0];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(data)) return null;
                message.Write(data, 0, data.Length);
            } while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        bool ReadFully(byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) <= 0) return false;
            return true;
        }

        /// <summary>Sends what was written as one tabular-result message.</summary>
        void Send()
        {
            w.Flush();
            byte[] data = output.ToArray();
            output.SetLength(0);
            byte id = 1;
            int offset = 0;
            do
            {
                int n = Math.Min(packetSize - 8, data.Length - offset);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + n >= data.Length ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = id++;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, THREADID, MARS (off)
            byte[][] options = { ServerVersion.Concat(new byte[2]).ToArray(), new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write((byte)i);
                w.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)0, (byte)options[i].Length });
                offset += options[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] option in options) w.Write(option);
        }

        bool Login(byte[] m)
        {
            packetSize = BitConverter.ToInt32(m, 8);
            string user = LoginText(m, 40, false), password = LoginText(m, 44, true), database = LoginText(m, 68, false);
            if (database == "") database = "master";
            if (user != server.User || password != server.Password)
                return LoginFailed(18456, 14, "Login failed for user '" + user + "'.");
            db = server.Catalog.Open(database);
            if (db == null)
                return LoginFailed(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
            Token(0xE3, t => { t.Write((byte)1); BVarchar(t, database); BVarchar(t, "master"); });
            Token(0xE3, t => { t.Write((byte)7); BVarbyte(t, Collation); BVarbyte(t, new byte[0]); });
            Token(0xAD, t => { t.Write((byte)1); t.Write(new byte[] { 0x74, 0, 0, 0x04 }); BVarchar(t, "SQL Server stand-in"); t.Write(ServerVersion); });
            Token(0xE3, t => { t.Write((byte)4); BVarchar(t, packetSize.ToString()); BVarchar(t, "4096"); });
            Done(DONE, 0, 0, 0);
            return true;
        }

        bool LoginFailed(int number, byte severity, string message)
        {
            Error(number, severity, message);
            Done(DONE, DoneError, 0, 0);
            return false;
        }

        /// <summary>
        /// A text of the LOGIN7 message from its offset and length at position at. The password's
        /// bytes are stored XOR 0xA5 with their nibbles swapped.
        /// </summary>
        static string LoginText(byte[] m, int at, bool password)
        {
            byte[] b = new byte[BitConverter.ToUInt16(m, at + 2) * 2];
            Buffer.BlockCopy(m, BitConverter.ToUInt16(m, at), b, 0, b.Length);
            if (password)
                for (int i = 0; i < b.Length; i++)
                {
                    int x = b[i] ^ 0xA5;
                    b[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
                }
            return Encoding.Unicode.GetString(b);
        }

        void Rpc(BinaryReader r)
        {
            ushort nameLength = r.ReadUInt16();
            string proc = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(nameLength * 2));
            r.ReadUInt16(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte(); // status flags
                values.Add(new KeyValuePair<string, object>(name, ReadValue(r)));
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Could not find stored procedure '" + proc + "'.");
            // The statement, then the parameter declarations, then the parameters themselves.
            Execute((string)values[0].Value, values.Skip(2), DONEPROC);
        }

        /// <summary>Reads a parameter's TYPE_INFO and value: an int or an nvarchar.</summary>
        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26: // INTN
                    {
                        r.ReadByte();
                        int length = r.ReadByte();
                        if (length == 0) return DBNull.Value;
                        byte[] b = r.ReadBytes(length);
                        return length == 1 ? b[0] : length == 2 ? BitConverter.ToInt16(b, 0) : length == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                    }
                case 0xE7: case 0xEF: // NVARCHAR NCHAR
                    {
                        r.ReadUInt16();
                        r.ReadBytes(Collation.Length);
                        ushort length = r.ReadUInt16();
                        return length == 0xFFFF ? DBNull.Value : (object)Encoding.Unicode.GetString(r.ReadBytes(length));
                    }
                default:
                    throw new NotSupportedException("The stand-in reads no parameter of TDS type 0x" + type.ToString("X2") + ".");
            }
        }

        void TransactionManager(BinaryReader r)
        {
            ushort request = r.ReadUInt16();
            byte[] descriptor = BitConverter.GetBytes(transactionId);
            if (request == 5) // TM_BEGIN_XACT
            {
                transaction = db.BeginTransaction();
                transactionId++;
                Token(0xE3, t => { t.Write((byte)8); BVarbyte(t, BitConverter.GetBytes(transactionId)); BVarbyte(t, new byte[0]); });
            }
            else if (request == 7 || request == 8) // TM_COMMIT_XACT, TM_ROLLBACK_XACT
            {
                if (request == 7) transaction.Commit();
                else transaction.Rollback();
                transaction = null;
                Token(0xE3, t => { t.Write((byte)(request == 7 ? 9 : 10)); BVarbyte(t, new byte[0]); BVarbyte(t, descriptor); });
            }
            else throw new NotSupportedException("The stand-in takes no transaction manager request " + request + ".");
            Done(DONE, 0, 0, 0);
        }

        /// <summary>
        /// Runs SQL text on SQLite and writes each result set, then the final DONE (a batch) or
        /// RETURNSTATUS and DONEPROC (an RPC call).
        /// </summary>
        void Execute(string sql, IEnumerable<KeyValuePair<string, object>> parameters, byte done)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.Transaction = transaction;
                foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value);
                using (var reader = cmd.ExecuteReader())
                {
                    do
                    {
                        if (reader.FieldCount == 0) continue;
                        var rows = new List<object[]>();
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                        Result(reader, rows);
                        Done(done == DONE ? DONE : DONEINPROC, DoneMore | DoneCount, SelectCommand, rows.Count);
                    } while (reader.NextResult());
                    int affected = reader.RecordsAffected;
                    if (done == DONE)
                    {
                        Done(DONE, (ushort)(affected >= 0 ? DoneCount : 0), 0, Math.Max(affected, 0));
                        return;
                    }
                    if (affected >= 0) Done(DONEINPROC, DoneMore | DoneCount, 0, affected);
                    w.Write((byte)0x79); // RETURNSTATUS
                    w.Write(0);
                    Done(DONEPROC, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// COLMETADATA and ROW tokens: each column goes out with the SQL Server type of its values,
        /// integers as int, dates as datetime and all else as nvarchar.
        /// </summary>
        void Result(SqliteDataReader reader, List<object[]> rows)
        {
            int count = reader.FieldCount;
            var types = new byte[count];
            var sizes = new int[count];
            w.Write((byte)0x81);
            w.Write((ushort)count);
            for (int i = 0; i < count; i++)
            {
                var values = rows.Select(row => row[i]).Where(v => !(v is DBNull)).ToList();
                Type type = values.Count > 0 ? values[0].GetType() : reader.GetFieldType(i);
                if (type == typeof(long) || type == typeof(int) || type == typeof(short) || type == typeof(byte)) { types[i] = 0x26; sizes[i] = 4; }
                else if (type == typeof(DateTime)) { types[i] = 0x6F; sizes[i] = 8; }
                else { types[i] = 0xE7; sizes[i] = 8000; }

                w.Write(0u); // user type
                w.Write((ushort)0x0001); // nullable
                w.Write(types[i]);
                if (types[i] == 0xE7) w.Write((ushort)sizes[i]);
                else w.Write((byte)sizes[i]);
                if (types[i] == 0xE7) w.Write(Collation);
                BVarchar(w, reader.GetName(i));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < count; i++) WriteValue(types[i], sizes[i], row[i]);
            }
        }

        void WriteValue(byte type, int size, object value)
        {
            if (type == 0xE7)
            {
                byte[] b = value is DBNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                w.Write((ushort)(b == null ? 0xFFFF : b.Length));
                if (b != null) w.Write(b);
                return;
            }
            if (value is DBNull) { w.Write((byte)0); return; }
            w.Write((byte)size);
            if (type == 0x26) w.Write(Convert.ToInt32(value));
            else
            {
                var date = (DateTime)value;
                w.Write((int)(date.Date - BaseDate).TotalDays);
                w.Write((uint)Math.Min(Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3), 25919999));
            }
        }

        void Error(int number, byte severity, string message)
        {
            Token(0xAA, t =>
            {
                t.Write(number);
                t.Write((byte)1); // state
                t.Write(severity);
                t.Write((ushort)message.Length);
                t.Write(Encoding.Unicode.GetBytes(message));
                BVarchar(t, "stand-in");
                BVarchar(t, "");
                t.Write(1); // line
            });
        }

        void Done(byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        /// <summary>A token with a USHORT length before its body.</summary>
        void Token(byte token, Action<BinaryWriter> body)
        {
            var data = new MemoryStream();
            var t = new BinaryWriter(data);
            body(t);
            t.Flush();
            w.Write(token);
            w.Write((ushort)data.Length);
            w.Write(data.ToArray());
        }

        static void BVarchar(BinaryWriter t, string text)
        {
            t.Write((byte)text.Length);
            t.Write(Encoding.Unicode.GetBytes(text));
        }

        static void BVarbyte(BinaryWriter t, byte[] data)
        {
            t.Write((byte)data.Length);
            t.Write(data);
        }
    }
}
