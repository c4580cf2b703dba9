// The start: does the host's part, loading the plug-in with the JSON settings of the first argument.
using LanteNo;
using System;
using System.Collections.Generic;
using System.Linq;

static class Program
{
    static int Main(string[] args)
    {
        TDatasourceSageCRM datasource = new TDatasourceSageCRM();
        // Attached before Setup, so a refused logon, which is logged as well as thrown, also
        // reaches the console.
        datasource.LogEvent += (level, message) => Console.WriteLine(level + ": " + message);
        try
        {
            // With no argument this throws; the catch turns it, like any failure, into exit code
            // 1.
            datasource.Setup(args[0], true);
            Console.WriteLine(string.Join("\t", datasource.Fields.Select(field => field.FieldLabel)));
            List<string[]> rows = datasource.ReadRows(1000);
            foreach (string[] row in rows)
                Console.WriteLine(string.Join("\t", row));
            // Reading from an unreachable server sets Failed and returns no rows instead of
            // throwing, so only this check gives exit code 1.
            if (datasource.Failed)
                throw new Exception("The datasource failed.");
            Console.WriteLine(rows.Count + " rows");
            return 0;
        }
        catch (Exception e)
        {
            Console.WriteLine(e.Message);
            return 1;
        }
    }
}
