// Stand-in for SQL Server, which these machines do not have: a small TDS 7.4 server on 127.0.0.1
// that speaks only what Mono's SqlClient sends for the program's calls (PRELOGIN, LOGIN7 and SQL
// batches) and runs every batch for real on one in-memory SQLite database shared by all
// connections. Usage: mono SqlServer.exe [port]   (port 1433 by default)
namespace SqlServerStandIn
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Mono.Data.Sqlite;

    static class Program
    {
        const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, TabularResult = 0x04;
        const ushort DoneError = 0x02, DoneCount = 0x10;

        static SqliteConnection db;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while (ReadMessage(stream, out type, out message))
                    {
                        if (type == PreLogin) Send(stream, PreLoginAnswer());
                        else if (type == Login7) Send(stream, LoginAnswer());
                        else if (type == SqlBatch) Send(stream, Run(BatchText(message)));
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>
        /// Reads the packets of one message up to the one marked end of message; false when the
        /// client has gone. The reset-connection bit of a pooled connection is ignored.
        /// </summary>
        static bool ReadMessage(Stream stream, out byte type, out byte[] message)
        {
            MemoryStream body = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadExactly(stream, header)) { message = null; return false; }
                type = header[0];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadExactly(stream, data)) { message = null; return false; }
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) { message = body.ToArray(); return true; }
            }
        }

        static bool ReadExactly(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
            return true;
        }

        /// <summary>
        /// Sends a response as tabular-result packets of at most 4096 bytes.
        /// </summary>
        static void Send(Stream stream, byte[] message)
        {
            byte packetId = 1;
            int offset = 0;
            do
            {
                int length = Math.Min(4096 - 8, message.Length - offset);
                bool last = offset + length == message.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = TabularResult;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Buffer.BlockCopy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < message.Length);
        }

        /// <summary>
        /// Options VERSION, ENCRYPTION (not supported), INSTOPT (the instance matches) and MARS (off).
        /// </summary>
        static byte[] PreLoginAnswer()
        {
            byte[] options = { 0x00, 0x01, 0x02, 0x04 };
            byte[][] values = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            MemoryStream answer = new MemoryStream();
            int dataOffset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                answer.WriteByte(options[i]);
                WriteBigEndian(answer, dataOffset);
                WriteBigEndian(answer, values[i].Length);
                dataOffset += values[i].Length;
            }
            answer.WriteByte(0xFF);
            foreach (byte[] value in values) answer.Write(value, 0, value.Length);
            return answer.ToArray();
        }

        static void WriteBigEndian(Stream stream, int value)
        {
            stream.WriteByte((byte)(value >> 8));
            stream.WriteByte((byte)value);
        }

        /// <summary>
        /// Any login is accepted: LOGINACK for TDS 7.4, then DONE.
        /// </summary>
        static byte[] LoginAnswer()
        {
            MemoryStream answer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(answer, Encoding.Unicode);
            byte[] progName = Encoding.Unicode.GetBytes("SQL Server stand-in");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + progName.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write((byte)(progName.Length / 2));
            w.Write(progName);
            w.Write(new byte[] { 11, 0, 0, 0 });
            WriteDone(w, 0, 0);
            return answer.ToArray();
        }

        /// <summary>
        /// The batch text follows ALL_HEADERS, whose first four bytes give its whole length.
        /// </summary>
        static string BatchText(byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            return Encoding.Unicode.GetString(message, headers, message.Length - headers);
        }

        /// <summary>
        /// Runs the batch on the shared SQLite database: a result set goes back as COLMETADATA and
        /// ROW tokens with NVARCHAR(MAX) values, another statement as the row count SQLite reports,
        /// a failure as an ERROR token with SQLite's message.
        /// </summary>
        static byte[] Run(string text)
        {
            MemoryStream answer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(answer, Encoding.Unicode);
            try
            {
                lock (db)
                {
                    using (SqliteCommand cmd = new SqliteCommand(text, db))
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount == 0) WriteDone(w, DoneCount, reader.RecordsAffected);
                        else
                        {
                            WriteColumns(w, reader);
                            long rows = 0;
                            for (; reader.Read(); rows++) WriteRow(w, reader);
                            WriteDone(w, DoneCount, rows);
                        }
                    }
                }
            }
            catch (SqliteException ex)
            {
                answer.SetLength(0);
                WriteError(w, ex.Message);
                WriteDone(w, DoneError, 0);
            }
            w.Flush();
            return answer.ToArray();
        }

        static void WriteColumns(BinaryWriter w, SqliteDataReader reader)
        {
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                w.Write(0);                 // user type
                w.Write((ushort)0x0001);    // nullable
                w.Write((byte)0xE7);        // NVARCHAR
                w.Write((ushort)0xFFFF);    // MAX
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });  // collation
                string name = reader.GetName(i);
                w.Write((byte)name.Length);
                w.Write(Encoding.Unicode.GetBytes(name));
            }
        }

        static void WriteRow(BinaryWriter w, SqliteDataReader reader)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.IsDBNull(i)) { w.Write(ulong.MaxValue); continue; }
                byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i)));
                w.Write((ulong)value.Length);
                if (value.Length > 0) { w.Write(value.Length); w.Write(value); }
                w.Write(0);
            }
        }

        static void WriteError(BinaryWriter w, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
            w.Write(50000);     // number
            w.Write((byte)1);   // state
            w.Write((byte)16);  // class
            w.Write((ushort)message.Length);
            w.Write(text);
            w.Write((byte)0);   // server name
            w.Write((byte)0);   // procedure name
            w.Write(1);         // line number
        }

        static void WriteDone(BinaryWriter w, ushort status, long rowCount)
        {
            w.Write((byte)0xFD);
            w.Write(rowCount < 0 ? (ushort)(status & ~DoneCount) : status);
            w.Write((ushort)0);
            w.Write(Math.Max(rowCount, 0));
        }
    }
}
