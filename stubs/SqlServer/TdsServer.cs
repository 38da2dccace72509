// Stands in for SQL Server: listens on a loopback address and serves each connection (PRELOGIN without encryption,
// LOGIN7 with the one SQL login it was started with, SQL batches, RPCs, transaction requests, attention, bulk load).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// The server: its listener, its login and its databases
    /// </summary>
    public class TdsServer
    {
        private readonly TcpListener m_listener;
        private readonly List<TcpClient> m_clients = new List<TcpClient>();
        private readonly string m_login;
        private readonly string m_password;
        private int m_lastSession = 50;

        /// <summary>
        /// Creates the server
        /// </summary>
        /// <param name="endPoint">Loopback address and port to listen on (port 0: a free one)</param>
        /// <param name="dataFolder">Folder of the databases and their statement logs</param>
        /// <param name="login">The SQL Server login served</param>
        /// <param name="password">Its password</param>
        public TdsServer(IPEndPoint endPoint, string dataFolder, string login, string password)
        {
            if (!IPAddress.IsLoopback(endPoint.Address))
            {
                throw new ArgumentException("The stand-in listens on a loopback address only, not on " + endPoint.Address + ".");
            }
            m_listener = new TcpListener(endPoint);
            State = new ServerState(dataFolder);
            m_login = login;
            m_password = password;
        }

        /// <summary>
        /// Gets the address and port listened on
        /// </summary>
        public IPEndPoint EndPoint => (IPEndPoint)m_listener.LocalEndpoint;

        /// <summary>
        /// Gets the name SqlClient connects to: address,port
        /// </summary>
        public string DataSource => EndPoint.Address + "," + EndPoint.Port;

        internal ServerState State { get; }

        /// <summary>
        /// Starts listening; each connection is served on its own thread
        /// </summary>
        public void Start()
        {
            m_listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "TDS listener" }.Start();
        }

        /// <summary>
        /// Stops listening and closes the connections
        /// </summary>
        public void Stop()
        {
            m_listener.Stop();
            lock (m_clients)
            {
                m_clients.ForEach(c => c.Close());
                m_clients.Clear();
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_listener.AcceptTcpClient();
                    lock (m_clients)
                    {
                        m_clients.Add(client);
                    }
                    new Thread(() => Serve(client)) { IsBackground = true, Name = "TDS session" }.Start();
                }
            }
            catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                // stopped
            }
        }

        private void Serve(TcpClient client)
        {
            var session = new SessionState { Id = Interlocked.Increment(ref m_lastSession) };
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    int packetSize = 4096;
                    bool loggedIn = false;
                    byte[] data;
                    while ((data = TdsReader.ReadMessage(stream, out byte type, out byte status)) != null)
                    {
                        var reader = new TdsReader(data);
                        var output = new TdsWriter();
                        if (type == 0x12)
                        {
                            PreLogin(output);
                        }
                        else if (type == 0x10)
                        {
                            loggedIn = Login(reader, output, session, ref packetSize);
                        }
                        else if (!loggedIn)
                        {
                            return;
                        }
                        else
                        {
                            lock (State)
                            {
                                if ((status & 0x18) != 0)
                                {
                                    Reset(session, (status & 0x08) != 0);
                                }
                                Request(type, reader, output, session);
                            }
                        }
                        output.Send(stream, 4, packetSize, session.Id);
                        if (type == 0x10 && !loggedIn)
                        {
                            return;
                        }
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                // the client has gone
            }
            finally
            {
                lock (State)
                {
                    Reset(session, true);
                }
                lock (m_clients)
                {
                    m_clients.Remove(client);
                }
            }
        }

        /// <summary>
        /// Answers PRELOGIN: version 15.0.2000, encryption not supported, no MARS
        /// </summary>
        private static void PreLogin(TdsWriter output)
        {
            byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; offset += options[i++].Length)
            {
                output.Byte((byte)i);
                output.Bytes(new[] { (byte)(offset >> 8), (byte)offset, (byte)0, (byte)options[i].Length });
            }
            output.Byte(0xFF);
            Array.ForEach(options, output.Bytes);
        }

        /// <summary>
        /// Answers LOGIN7: accepted for the SQL login and password served, refused (18456) otherwise
        /// </summary>
        private bool Login(TdsReader reader, TdsWriter output, SessionState session, ref int packetSize)
        {
            string Field(int position, bool password = false)
            {
                reader.Position = position;
                int offset = reader.UShort(), length = reader.UShort();
                reader.Position = offset;
                byte[] bytes = reader.Bytes(length * 2);
                for (int i = 0; password && i < bytes.Length; i++)
                {
                    int b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)((b << 4 | b >> 4) & 0xFF);
                }
                return Encoding.Unicode.GetString(bytes);
            }
            reader.Position = 8;
            int requestedSize = reader.Int();
            reader.Position = 25;
            bool integrated = (reader.Byte() & 0x80) != 0;
            string login = Field(40), password = Field(44, true), database = Field(68);
            var batch = new Batch(State, session, output, false);
            lock (State)
            {
                if (integrated)
                {
                    batch.Error(18456, 1, "Login failed for user ''. Only SQL Server logins are served here, not Windows authentication.", 14);
                }
                else if (login != m_login || password != m_password)
                {
                    batch.Error(18456, 1, $"Login failed for user '{login}'.", 14);
                }
                else if (database.Length > 0 && State.Find(database) == null)
                {
                    batch.Error(4060, 1, $"Cannot open database \"{database}\" requested by the login. The login failed.", 11);
                    batch.Error(18456, 1, $"Login failed for user '{login}'.", 14);
                }
                else
                {
                    session.Database = "master";
                    batch.Use(database.Length > 0 ? database : "master");
                    session.LoginDatabase = session.Database;
                    output.EnvChange(TdsWriter.ENV_COLLATION, TdsType.Collation, new byte[0]);
                    output.EnvChange(TdsWriter.ENV_LANGUAGE, "us_english", string.Empty);
                    output.Token(0xAD, w =>
                    {
                        w.Byte(1);
                        w.Bytes(new byte[] { 0x74, 0, 0, 4 });
                        w.BVarChar("Microsoft SQL Server");
                        w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
                    });
                    packetSize = Math.Max(512, Math.Min(32767, requestedSize));
                    output.EnvChange(TdsWriter.ENV_PACKETSIZE, packetSize.ToString(), "4096");
                    output.Done(TdsWriter.DONE, 0, 0, 0);
                    return true;
                }
                output.Done(TdsWriter.DONE, TdsWriter.DONE_ERROR, 0, 0);
                return false;
            }
        }

        /// <summary>
        /// The connection is reused from a pool: back to its login database, its transaction rolled back
        /// </summary>
        private void Reset(SessionState session, bool rollBack)
        {
            if (rollBack && session.TranCount > 0)
            {
                State.RollBackTo(session.Snapshot);
                session.TranCount = 0;
            }
            session.Reset();
        }

        private void Request(byte type, TdsReader reader, TdsWriter output, SessionState session)
        {
            switch (type)
            {
                case 0x01:
                    reader.SkipAllHeaders();
                    new Batch(State, session, output, false).Run(reader.Rest());
                    break;
                case 0x03:
                    Rpc(reader, output, session);
                    break;
                case 0x0E:
                    reader.SkipAllHeaders();
                    var batch = new Batch(State, session, output, false);
                    switch (reader.UShort())
                    {
                        case 5: batch.BeginTransaction(); break;
                        case 7: batch.CommitTransaction(); break;
                        case 8: batch.RollbackTransaction(); break;
                    }
                    batch.End();
                    break;
                case 0x07:
                    new Batch(State, session, output, false).BulkLoad(reader);
                    break;
                default:
                    // ATTENTION: the request is over
                    output.Done(TdsWriter.DONE, TdsWriter.DONE_ATTN, 0, 0);
                    break;
            }
        }

        /// <summary>
        /// An RPC: sp_executesql runs its statement with the parameters put in; another procedure runs as EXEC
        /// </summary>
        private void Rpc(TdsReader reader, TdsWriter output, SessionState session)
        {
            reader.SkipAllHeaders();
            int length = reader.UShort();
            string procedure = length == 0xFFFF ? (reader.UShort() == 10 ? "sp_executesql" : "sp_unknown") : reader.Unicode(length);
            reader.UShort();
            var parameters = new List<Tuple<string, object>>();
            while (!reader.AtEnd)
            {
                string name = reader.BVarChar();
                reader.Byte();
                parameters.Add(Tuple.Create(name, TdsType.ReadInfo(reader).ReadValue(reader)));
            }
            string sql;
            if (procedure == "sp_executesql")
            {
                var values = parameters.Skip(2).ToDictionary(p => p.Item1, p => p.Item2, StringComparer.OrdinalIgnoreCase);
                IList<Microsoft.SqlServer.TransactSql.ScriptDom.TSqlParserToken> tokens = new Microsoft.SqlServer.TransactSql.ScriptDom.TSql150Parser(true)
                    .GetTokenStream(new StringReader(Convert.ToString(parameters[0].Item2)), out _);
                sql = string.Concat(tokens.Select(t => t.TokenType == Microsoft.SqlServer.TransactSql.ScriptDom.TSqlTokenType.Variable
                    && values.TryGetValue(t.Text, out object value) ? Batch.Literal(value) : t.Text));
            }
            else
            {
                sql = "EXEC " + procedure + " " + string.Join(", ", parameters.Select(p => (p.Item1.Length > 0 ? p.Item1 + " = " : string.Empty) + Batch.Literal(p.Item2)));
            }
            new Batch(State, session, output, true).Run(sql);
        }
    }
}
