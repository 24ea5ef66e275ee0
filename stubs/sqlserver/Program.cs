// SQL Server stand-in: a MySQL-protocol pass-through in front of MariaDB. No SQL Server can be had here, so
// the three SQL Server statements that the database admin page sends (BACKUP DATABASE, RESTORE DATABASE,
// DBCC SHRINKDATABASE) are carried out with mariadb-dump, mariadb and mariadb-check and answered with an OK
// or ERR packet; every other byte passes through unchanged.
// Settings (environment): SQLSERVER_PORT (1433), MARIADB_HOST (127.0.0.1), MARIADB_PORT (3307),
// MARIADB_USER (renroren), MARIADB_PASSWORD (renroren).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

class Program
{
    static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;
    static readonly string Host = Setting("MARIADB_HOST", "127.0.0.1"), Port = Setting("MARIADB_PORT", "3307");
    static readonly string User = Setting("MARIADB_USER", "renroren"), Password = Setting("MARIADB_PASSWORD", "renroren");

    const string Name = @"\[((?:[^\]]|\]\])+)\]", Path = @"N'((?:[^']|'')*)'";
    /// <summary>
    /// Real SQL Server writes a native backup set for BACKUP DATABASE. Here the statement runs
    /// mariadb-dump into the given path, and RESTORE feeds that file back through the mariadb
    /// client.
    /// </summary>
    static readonly Regex Backup = new Regex(@"^\s*BACKUP\s+DATABASE\s+" + Name + @"\s+TO\s+DISK\s*=\s*" + Path, RegexOptions.IgnoreCase);
    static readonly Regex Restore = new Regex(@"^\s*RESTORE\s+DATABASE\s+" + Name + @"\s+FROM\s+DISK\s*=\s*" + Path, RegexOptions.IgnoreCase);
    /// <summary>
    /// SQL Server's DBCC SHRINKDATABASE also accepts a target percent and shrinks the data and log
    /// files. This pattern matches only the form with a bare name and runs mariadb-check --optimize
    /// instead.
    /// </summary>
    static readonly Regex Shrink = new Regex(@"^\s*DBCC\s+SHRINKDATABASE\s*\(\s*" + Name + @"\s*\)", RegexOptions.IgnoreCase);

    static async Task Main()
    {
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(Setting("SQLSERVER_PORT", "1433")));
        listener.Start();
        while (true)
        {
            TcpClient client = await listener.AcceptTcpClientAsync();
            _ = Relay(client);
        }
    }

    static async Task Relay(TcpClient client)
    {
        using (client)
        using (var server = new TcpClient())
        {
            try
            {
                await server.ConnectAsync(Host, int.Parse(Port));
                NetworkStream up = server.GetStream(), down = client.GetStream();
                _ = up.CopyToAsync(down);
                var header = new byte[4];
                while (await ReadExactly(down, header))
                {
                    var payload = new byte[header[0] | header[1] << 8 | header[2] << 16];
                    if (!await ReadExactly(down, payload)) break;
                    string error = null;
                    if (header[3] == 0 && payload.Length > 0 && payload[0] == 3 && Carry(Encoding.UTF8.GetString(payload, 1, payload.Length - 1), out error))
                    {
                        byte[] reply = error == null ? new byte[] { 0, 0, 0, 2, 0, 0, 0 }
                            : Concat(new byte[] { 0xFF, 0x51, 0x04 }, Encoding.UTF8.GetBytes("#HY000" + error));
                        await down.WriteAsync(Concat(new byte[] { (byte)reply.Length, (byte)(reply.Length >> 8), (byte)(reply.Length >> 16), 1 }, reply));
                        continue;
                    }
                    await up.WriteAsync(header);
                    await up.WriteAsync(payload);
                }
            }
            catch (Exception) { }
        }
    }

    /// <summary>Carries out a BACKUP, RESTORE or DBCC SHRINKDATABASE statement; false for any other text.</summary>
    static bool Carry(string sql, out string error)
    {
        Match m;
        error = null;
        if ((m = Backup.Match(sql)).Success)
            error = Run("mariadb-dump", Unquote(m), null, "--result-file=" + FilePath(m));
        else if ((m = Restore.Match(sql)).Success)
            error = Run("mariadb", Unquote(m), FilePath(m));
        else if ((m = Shrink.Match(sql)).Success)
            error = Run("mariadb-check", Unquote(m), null, "--optimize");
        else
            return false;
        return true;
    }

    static string Unquote(Match m) => m.Groups[1].Value.Replace("]]", "]");
    static string FilePath(Match m) => m.Groups[2].Value.Replace("''", "'").Replace('\\', '/');
    static byte[] Concat(byte[] a, byte[] b) { var all = new byte[a.Length + b.Length]; a.CopyTo(all, 0); b.CopyTo(all, a.Length); return all; }

    /// <summary>Runs a MariaDB tool on a database, with stdin from a file when given; returns its message on failure.</summary>
    static string Run(string tool, string database, string input, string option = null)
    {
        var start = new ProcessStartInfo(tool) { RedirectStandardInput = true, RedirectStandardError = true, RedirectStandardOutput = true };
        foreach (string arg in new[] { "--no-defaults", "--host=" + Host, "--port=" + Port, "--user=" + User, option, database })
            if (arg != null) start.ArgumentList.Add(arg);
        start.Environment["MYSQL_PWD"] = Password;
        try
        {
            using (Stream file = input == null ? Stream.Null : File.OpenRead(input))
            using (var process = Process.Start(start))
            {
                file.CopyTo(process.StandardInput.BaseStream);
                process.StandardInput.Close();
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                string message = process.StandardError.ReadToEnd();
                process.WaitForExit();
                return process.ExitCode == 0 ? null : (message + output.Result).Trim();
            }
        }
        catch (Exception ex)
        {
            return ex.Message;
        }
    }

    static async Task<bool> ReadExactly(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = await stream.ReadAsync(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }
}
