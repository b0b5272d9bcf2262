// SQL Server stand-in for tests and the program's start: TDS 7.4 server on loopback (prelogin, login7, SQL batch, RPC sp_executesql).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Сервер TDS, к которому подключается System.Data.SqlClient; данные хранит SQLite в папке dataFolder.
    /// Start() открывает порт (0 — любой свободный, см. Port), Stop() закрывает его и все сеансы.
    /// </summary>
    public sealed class TdsServer : IDisposable
    {
        public const string DefaultLogin = "sa";
        public const string DefaultPassword = "PriceMatcher1";

        private readonly List<TcpListener> _listeners = new List<TcpListener>();
        private readonly List<Session> _sessions = new List<Session>();
        private readonly string _dataFolder;
        private readonly string _login;
        private readonly string _password;
        private int _port;
        private int _nextSpid = 51;

        static TdsServer()
        {
            SqliteFunction.RegisterFunction(typeof(CaseInsensitiveCollation));
            SqliteFunction.RegisterFunction(typeof(LikeFunction));
        }

        public TdsServer(string dataFolder, int port = 1433, string login = DefaultLogin, string password = DefaultPassword)
        {
            _dataFolder = dataFolder;
            _port = port;
            _login = login;
            _password = password;
        }

        public int Port
        {
            get { return _port; }
        }

        /// <summary>
        /// Источник данных для строки подключения SqlClient
        /// </summary>
        public string DataSource
        {
            get { return _port == 1433 ? "localhost" : "127.0.0.1," + _port.ToString(CultureInfo.InvariantCulture); }
        }

        internal Catalog Catalog { get; private set; }

        public void Start()
        {
            Catalog = new Catalog(_dataFolder, _login, _password);
            var v4 = new TcpListener(IPAddress.Loopback, _port);
            v4.Start();
            _port = ((IPEndPoint)v4.LocalEndpoint).Port;
            _listeners.Add(v4);
            try
            {
                var v6 = new TcpListener(IPAddress.IPv6Loopback, _port);
                v6.Start();
                _listeners.Add(v6);
            }
            catch (SocketException)
            {
            }
            foreach (var listener in _listeners)
                new Thread(Accept) { IsBackground = true, Name = "TDS accept" }.Start(listener);
        }

        public void Stop()
        {
            foreach (var listener in _listeners)
                listener.Stop();
            _listeners.Clear();
            foreach (var session in AllSessions())
                session.Kill();
            if (Catalog != null)
                Catalog.Dispose();
            Catalog = null;
        }

        public void Dispose()
        {
            Stop();
        }

        internal List<Session> AllSessions()
        {
            lock (_sessions)
                return _sessions.ToList();
        }

        internal bool SessionsUsing(string database, Session except)
        {
            return AllSessions().Any(s => s != except && s.Uses(database));
        }

        internal void KillSessions(string database, Session except)
        {
            foreach (var s in AllSessions().Where(s => s != except && s.Uses(database)))
                s.Kill();
        }

        private void Accept(object state)
        {
            var listener = (TcpListener)state;
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(Serve) { IsBackground = true, Name = "TDS session" }.Start(client);
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(object state)
        {
            var client = (TcpClient)state;
            var session = new Session(this, Interlocked.Increment(ref _nextSpid));
            session.Kill = () => client.Close();
            var tds = new TdsStream(client.GetStream(), session.Spid);
            try
            {
                while (true)
                {
                    byte type, status;
                    var message = tds.Read(out type, out status);
                    if (message == null)
                        break;
                    var w = new TdsWriter();
                    if (session.Login != null && (status & 0x18) != 0)
                    {
                        session.Reset();
                        w.EnvChange(18, new byte[0], new byte[0]);
                    }

                    switch (type)
                    {
                        case 0x12:
                            tds.Write(0x04, PreloginReply());
                            continue;
                        case 0x10:
                            if (!Login(message, session, w, tds))
                            {
                                tds.Write(0x04, w.ToArray());
                                return;
                            }
                            lock (_sessions)
                                _sessions.Add(session);
                            break;
                        case 0x01:
                            var r = new TdsReader(message);
                            r.SkipHeaders();
                            Run(session, w, r.Chars((message.Length - r.Position) / 2), null, false);
                            break;
                        case 0x03:
                            Rpc(session, w, message);
                            break;
                        // An attention packet is only acknowledged with a DONE. Each batch has
                        // already run to completion before the next packet is read, so nothing is
                        // cancelled, unlike SQL Server, which stops the running request.
                        case 0x06:
                            w.Done(0xFD, 0x20, 0);
                            break;
                        // Every other packet type, transaction-manager requests among them, gets
                        // only an empty DONE. None of the work SQL Server would do for it is done
                        // here.
                        default:
                            w.Done(0xFD, 0, 0);
                            break;
                    }
                    tds.Write(0x04, w.ToArray());
                }
            }
            catch (IOException)
            {
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            finally
            {
                lock (_sessions)
                    _sessions.Remove(session);
                try
                {
                    session.Dispose();
                }
                catch (Exception)
                {
                }
                client.Close();
            }
        }

        private static byte[] PreloginReply()
        {
            // VERSION 15.0.2000, ENCRYPTION = NOT_SUP (вход и данные без TLS), INSTOPT, THREADID, MARS = выкл.
            var options = new[] { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var head = new List<byte>();
            var body = new List<byte>();
            var offset = options.Length * 5 + 1;
            for (var i = 0; i < options.Length; i++)
            {
                head.AddRange(new[] { (byte)i, (byte)((offset + body.Count) >> 8), (byte)(offset + body.Count), (byte)0, (byte)options[i].Length });
                body.AddRange(options[i]);
            }
            head.Add(0xFF);
            return head.Concat(body).ToArray();
        }

        private bool Login(byte[] m, Session session, TdsWriter w, TdsStream tds)
        {
            Func<int, string> field = index =>
            {
                int offset = BitConverter.ToUInt16(m, 36 + index * 4), length = BitConverter.ToUInt16(m, 38 + index * 4);
                return Encoding.Unicode.GetString(m, offset, length * 2);
            };
            var user = field(1);
            var raw = Encoding.Unicode.GetBytes(field(2));
            // Пароль в LOGIN7 скрыт: полубайты переставлены и сделан XOR 0xA5
            var password = Encoding.Unicode.GetString(raw.Select(b => (byte)((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4))).ToArray());
            // A LOGIN7 that asks for integrated security is refused outright. SQL Server can
            // accept Windows authentication, but only a login name and password are checked here.
            var login = (m[25] & 0x80) != 0 ? null : Catalog.CheckLogin(user, password);
            if (login == null)
            {
                w.Error(18456, 14, string.Format("Login failed for user '{0}'.", user));
                w.Done(0xFD, 0x02, 0);
                return false;
            }

            session.Login = login;
            session.Host = field(0);
            session.Program = field(3);
            var database = field(8);
            if (database.Length > 0)
            {
                try
                {
                    Run(session, w, "use " + SqlText.Quote(database), null, false, true);
                    session.InitialDatabase = session.Database;
                }
                catch (SqlError e)
                {
                    w.Error(4060, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed. {1}", database, e.Message));
                    w.Done(0xFD, 0x02, 0);
                    return false;
                }
            }
            else
                w.EnvChange(1, "master", "master");

            w.EnvChange(7, new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[0]);
            var size = Math.Max(512, Math.Min(32767, (int)BitConverter.ToUInt32(m, 8)));
            w.LoginAck();
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(0xFD, 0, 0);
            tds.PacketSize = size;
            return true;
        }

        /// <summary>
        /// Выполняет пакет; ошибки пишутся токеном ERROR. inLogin: ошибка пробрасывается вызывающему
        /// </summary>
        private static void Run(Session session, TdsWriter w, string sql, IDictionary<string, object> prm, bool inProc, bool inLogin = false)
        {
            var token = inProc ? (byte)0xFF : (byte)0xFD;
            var any = false;
            try
            {
                session.Execute(sql, prm, r =>
                {
                    if (r.NewDatabase != null)
                        w.EnvChange(1, r.NewDatabase, session.Database);
                    if (r.Names != null)
                        w.Rows(r);
                    w.Done(token, (ushort)(0x01 | (r.Count >= 0 ? 0x10 : 0)), r.Count, r.Names != null ? (ushort)0xC1 : (ushort)0xC3);
                    any = true;
                });
                if (!inProc)
                    w.Done(token, 0, 0);
            }
            catch (Exception e)
            {
                if (inLogin)
                    throw;
                // A failure that is not a SqlError is reported as error 50000 with the exception's
                // message, not with SQL Server's own error number and text.
                var error = e as SqlError ?? new SqlError(50000, e.Message);
                w.Error(error.Number, error.Class, error.Message);
                w.Done(token, (ushort)(inProc ? 0x03 : 0x02), 0);
            }
        }

        private void Rpc(Session session, TdsWriter w, byte[] message)
        {
            var r = new TdsReader(message);
            r.SkipHeaders();
            var nameLength = r.UShort();
            // Only sp_executesql is served, whether it is given by name or by procedure ID 10.
            // Every other procedure, such as sp_prepare or a user procedure, gets error 2812,
            // while SQL Server would run it.
            var name = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
            r.UShort();
            var values = new List<KeyValuePair<string, object>>();
            while (r.Position < message.Length)
            {
                var paramName = r.Chars(r.Byte());
                r.Byte();
                values.Add(new KeyValuePair<string, object>(paramName, r.Value()));
            }

            if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
            {
                w.Error(2812, 16, string.Format("Could not find stored procedure '{0}'.", name));
                w.Done(0xFE, 0x02, 0);
                return;
            }

            var prm = values.Skip(2).ToDictionary(v => v.Key.StartsWith("@", StringComparison.Ordinal) ? v.Key : "@" + v.Key, v => v.Value);
            Run(session, w, values[0].Value as string ?? string.Empty, prm, true);
            // The return status is always 0, and OUTPUT parameters of sp_executesql are never sent
            // back. SQL Server returns them in RETURNVALUE tokens.
            w.ReturnStatus(0);
            w.Done(0xFE, 0, 0);
        }
    }

    /// <summary>
    /// Пакеты TDS поверх TCP: заголовок 8 байт, сообщение до пакета со статусом EOM
    /// </summary>
    internal sealed class TdsStream
    {
        private readonly Stream _stream;
        private readonly int _spid;
        public int PacketSize = 4096;

        public TdsStream(Stream stream, int spid)
        {
            _stream = stream;
            _spid = spid;
        }

        private bool Fill(byte[] buffer, int count)
        {
            for (var done = 0; done < count;)
            {
                var n = _stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        public byte[] Read(out byte type, out byte status)
        {
            var message = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            for (var first = true; ; first = false)
            {
                if (!Fill(header, 8))
                    return null;
                if (first)
                {
                    type = header[0];
                    status = header[1];
                }
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!Fill(body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        public void Write(byte type, byte[] data)
        {
            var chunk = PacketSize - 8;
            byte id = 1;
            for (var offset = 0; offset == 0 || offset < data.Length; offset += chunk)
            {
                var length = Math.Min(chunk, data.Length - offset);
                var last = offset + length >= data.Length;
                var packet = new byte[length + 8];
                packet[0] = type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[4] = (byte)(_spid >> 8);
                packet[5] = (byte)_spid;
                packet[6] = id++;
                Array.Copy(data, offset, packet, 8, length);
                _stream.Write(packet, 0, packet.Length);
                if (last)
                    break;
            }
            _stream.Flush();
        }
    }

    /// <summary>
    /// Разбор сообщений клиента (заголовки, строки, значения параметров RPC)
    /// </summary>
    internal sealed class TdsReader
    {
        private readonly byte[] _data;
        public int Position;

        public TdsReader(byte[] data)
        {
            _data = data;
        }

        public byte Byte()
        {
            return _data[Position++];
        }

        public ushort UShort()
        {
            Position += 2;
            return BitConverter.ToUInt16(_data, Position - 2);
        }

        public byte[] Bytes(int count)
        {
            var res = new byte[count];
            Array.Copy(_data, Position, res, 0, count);
            Position += count;
            return res;
        }

        public string Chars(int count)
        {
            return Encoding.Unicode.GetString(Bytes(count * 2));
        }

        public void SkipHeaders()
        {
            Position += BitConverter.ToInt32(_data, Position);
        }

        /// <summary>
        /// Значение параметра: TYPE_INFO и данные (целые, bit, float, datetime, guid, строки и двоичные, в т.ч. PLP)
        /// </summary>
        public object Value()
        {
            var type = Byte();
            switch (type)
            {
                case 0x1F: return DBNull.Value;
                case 0x30: return Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return BitConverter.ToInt16(Bytes(2), 0);
                case 0x38: return BitConverter.ToInt32(Bytes(4), 0);
                case 0x7F: return BitConverter.ToInt64(Bytes(8), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: return Fixed(0x6F, Bytes(8));
                case 0x26:
                case 0x68:
                case 0x6D:
                case 0x6F:
                case 0x24:
                    Byte();
                    var length = Byte();
                    return length == 0 ? DBNull.Value : Fixed(type, Bytes(length));
                case 0xE7:
                case 0xEF:
                case 0xA7:
                case 0xAF:
                case 0xA5:
                case 0xAD:
                    var max = UShort();
                    var text = type != 0xA5 && type != 0xAD;
                    if (text)
                        Bytes(5);
                    var bytes = max == 0xFFFF ? Plp() : Short();
                    if (bytes == null)
                        return DBNull.Value;
                    if (!text)
                        return bytes;
                    // Non-Unicode text is decoded with the process's default encoding, and the
                    // collation bytes skipped above are ignored. SQL Server decodes it with the
                    // code page of the collation that the client sent.
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.Default.GetString(bytes);
                default:
                    // Parameter types not listed above are refused here, among them decimal,
                    // numeric, money, date, time, datetime2 and datetimeoffset. SQL Server accepts
                    // all of these.
                    throw new SqlError(8016, string.Format("The incoming RPC parameter type 0x{0:X2} is not supported.", type));
            }
        }

        private static object Fixed(byte type, byte[] b)
        {
            switch (type)
            {
                case 0x26: return b.Length == 1 ? (object)b[0] : b.Length == 2 ? (object)BitConverter.ToInt16(b, 0) : b.Length == 4 ? (object)BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                case 0x68: return b[0] != 0;
                case 0x6D: return b.Length == 4 ? (object)BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                case 0x24: return new Guid(b);
                default:
                    return b.Length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) / 0.3);
            }
        }

        private byte[] Short()
        {
            var length = UShort();
            return length == 0xFFFF ? null : Bytes(length);
        }

        private byte[] Plp()
        {
            var total = BitConverter.ToUInt64(Bytes(8), 0);
            if (total == ulong.MaxValue)
                return null;
            var res = new MemoryStream();
            for (var chunk = BitConverter.ToInt32(Bytes(4), 0); chunk > 0; chunk = BitConverter.ToInt32(Bytes(4), 0))
                res.Write(Bytes(chunk), 0, chunk);
            return res.ToArray();
        }
    }

    /// <summary>
    /// Токены ответа сервера: LOGINACK, ENVCHANGE, COLMETADATA, ROW, DONE, ERROR, RETURNSTATUS
    /// </summary>
    internal sealed class TdsWriter
    {
        private static readonly byte[] _collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private readonly MemoryStream _ms = new MemoryStream();
        private readonly BinaryWriter _w;

        public TdsWriter()
        {
            _w = new BinaryWriter(_ms, Encoding.Unicode);
        }

        public byte[] ToArray()
        {
            _w.Flush();
            return _ms.ToArray();
        }

        private void BVarChar(string s)
        {
            _w.Write((byte)s.Length);
            _w.Write(Encoding.Unicode.GetBytes(s));
        }

        private void Token(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var bytes = inner.ToArray();
            _w.Write(token);
            _w.Write((ushort)bytes.Length);
            _w.Write(bytes);
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, t =>
            {
                t._w.Write(type);
                t.BVarChar(newValue);
                t.BVarChar(oldValue);
            });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, t =>
            {
                t._w.Write(type);
                t._w.Write((byte)newValue.Length);
                t._w.Write(newValue);
                t._w.Write((byte)oldValue.Length);
                t._w.Write(oldValue);
            });
        }

        public void LoginAck()
        {
            Token(0xAD, t =>
            {
                t._w.Write((byte)1);
                t._w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                t.BVarChar("Microsoft SQL Server");
                t._w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
        }

        public void Error(int number, byte errorClass, string message)
        {
            Token(0xAA, t =>
            {
                t._w.Write(number);
                t._w.Write((byte)1);
                t._w.Write(errorClass);
                t._w.Write((ushort)message.Length);
                t._w.Write(Encoding.Unicode.GetBytes(message));
                t.BVarChar("SqlServer");
                t.BVarChar(string.Empty);
                // The line number is always 1 and the server name is fixed. SQL Server reports the
                // line in the batch where the error arose and its own instance name.
                t._w.Write(1);
            });
        }

        public void Done(byte token, ushort status, long count, ushort command = 0)
        {
            _w.Write(token);
            _w.Write(status);
            _w.Write(command);
            _w.Write(Math.Max(0, count));
        }

        public void ReturnStatus(int value)
        {
            _w.Write((byte)0x79);
            _w.Write(value);
        }

        /// <summary>
        /// COLMETADATA и строки: Guid, целые, bit, float/real, datetime; строки — nvarchar(max), двоичные — varbinary(max)
        /// </summary>
        public void Rows(Result r)
        {
            _w.Write((byte)0x81);
            _w.Write((ushort)r.Names.Length);
            for (var i = 0; i < r.Names.Length; i++)
            {
                // A column whose declared type is unknown is sent as an integer type, whatever
                // values it holds.
                var t = r.Types[i] ?? typeof(int);
                _w.Write(0);
                _w.Write((ushort)0x0001);
                if (t == typeof(string) || t == typeof(byte[]))
                {
                    _w.Write(t == typeof(string) ? (byte)0xE7 : (byte)0xA5);
                    _w.Write((ushort)0xFFFF);
                    if (t == typeof(string))
                        _w.Write(_collation);
                }
                else
                {
                    _w.Write(TypeCode(t));
                    _w.Write((byte)Size(t));
                }
                BVarChar(r.Names[i]);
            }

            foreach (var row in r.Rows)
            {
                _w.Write((byte)0xD1);
                for (var i = 0; i < row.Length; i++)
                    Value(r.Types[i] ?? typeof(int), row[i]);
            }
        }

        private static byte TypeCode(Type t)
        {
            // decimal and money columns go out as float, so SqlClient reads them as double rather
            // than decimal, losing digits beyond double precision. date, smalldatetime and
            // datetime2 all go out as datetime, which has only datetime's precision.
            return t == typeof(Guid) ? (byte)0x24 : t == typeof(bool) ? (byte)0x68 : t == typeof(double) || t == typeof(float) || t == typeof(decimal) ? (byte)0x6D : t == typeof(DateTime) ? (byte)0x6F : (byte)0x26;
        }

        private static int Size(Type t)
        {
            return t == typeof(Guid) ? 16 : t == typeof(bool) || t == typeof(byte) ? 1 : t == typeof(short) ? 2 : t == typeof(int) || t == typeof(float) ? 4 : 8;
        }

        private void Value(Type t, object v)
        {
            if (t == typeof(string) || t == typeof(byte[]))
            {
                if (v is DBNull)
                {
                    _w.Write(ulong.MaxValue);
                    return;
                }
                var bytes = v as byte[] ?? Encoding.Unicode.GetBytes(System.Convert.ToString(v, CultureInfo.InvariantCulture));
                _w.Write((ulong)bytes.Length);
                if (bytes.Length > 0)
                {
                    _w.Write(bytes.Length);
                    _w.Write(bytes);
                }
                _w.Write(0);
                return;
            }
            if (v is DBNull)
            {
                _w.Write((byte)0);
                return;
            }
            _w.Write((byte)Size(t));
            var c = CultureInfo.InvariantCulture;
            if (t == typeof(Guid))
                _w.Write(((Guid)v).ToByteArray());
            else if (t == typeof(bool))
                _w.Write(System.Convert.ToBoolean(v, c) ? (byte)1 : (byte)0);
            else if (t == typeof(double) || t == typeof(decimal))
                _w.Write(System.Convert.ToDouble(v, c));
            else if (t == typeof(float))
                _w.Write(System.Convert.ToSingle(v, c));
            else if (t == typeof(DateTime))
            {
                var d = System.Convert.ToDateTime(v, c);
                _w.Write((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                _w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
            }
            else if (t == typeof(byte))
                _w.Write(System.Convert.ToByte(v, c));
            else if (t == typeof(short))
                _w.Write(System.Convert.ToInt16(v, c));
            else if (t == typeof(int))
                _w.Write(System.Convert.ToInt32(v, c));
            else
                _w.Write(System.Convert.ToInt64(v, c));
        }
    }
}
