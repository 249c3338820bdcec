// Stands in for SQL Server: a TDS listener on 127.0.0.1 that hands every batch on to
// PostgreSQL. Usage: SqlServer [--port 1433] [--pg "<Npgsql connection string>"] [schema.sql ...]
// The schema files are T-SQL (GO-separated batches); they go through the same translator.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        int port = 1433;
        string pg = "Host=127.0.0.1;Port=5433;Username=postgres;Database=teldevan";
        var files = new List<string>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port") port = int.Parse(args[++i]);
            else if (args[i] == "--pg") pg = args[++i];
            else files.Add(args[i]);
        }
        if (!pg.Contains("Pooling", StringComparison.OrdinalIgnoreCase)) pg += ";Pooling=false";
        if (!pg.Contains("Timeout", StringComparison.OrdinalIgnoreCase)) pg += ";Timeout=30;Command Timeout=0";

        Runner.Prepare(pg);
        int failed = 0;
        foreach (var f in files)
        {
            using var r = new Runner(pg);
            r.Open();
            r.Out = new TdsWriter();
            if (!r.RunScript(File.ReadAllText(f), out var err)) { Console.Error.WriteLine($"schema {f}: {err}"); failed++; }
            else Console.WriteLine($"applied {f}");
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"listening on 127.0.0.1:{port} (PostgreSQL: {Runner.Describe(pg)}){(failed > 0 ? $", {failed} schema file(s) failed" : "")}");
        while (true)
        {
            var c = listener.AcceptTcpClient();
            c.NoDelay = true;
            var s = new Session(c, pg);
            new Thread(s.Run) { IsBackground = true }.Start();
        }
    }
}
