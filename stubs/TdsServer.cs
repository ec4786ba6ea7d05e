/*
 * Part of the SQL Server stand-in (see Program.cs): accepts TDS connections on one address and
 * port and runs each in its own TdsSession against the catalog, checking the one login it knows.
 */
using Mono.Data.Sqlite;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
    public class TdsServer
    {
        readonly TcpListener listener;
        public readonly Catalog Catalog;
        public readonly string User;
        public readonly string Password;

        public TdsServer(IPAddress address, int port, string user, string password, Catalog catalog)
        {
            listener = new TcpListener(address, port);
            User = user;
            Password = password;
            Catalog = catalog;
            SqliteFunction.RegisterFunction(typeof(ObjectNameFunction));
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => new TdsSession(client, this).Run()) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
