// Build step of the Jet stand-in: makes an .mdb (a SQLite file) from a schema in Jet SQL, through
// the stand-in itself, so the shipped files get the same column types and text rules as the
// tables the program creates. Usage: mono MdbZSql.exe schemat.sql plik.mdb
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;

internal static class MdbZSql
{
    private static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("MdbZSql schemat.sql plik.mdb");
            return 1;
        }
        // Wiersze zaczynające się od "--" to komentarze.
        StringBuilder sql = new StringBuilder();
        foreach (string wiersz in File.ReadAllLines(args[0]))
            if (!wiersz.TrimStart().StartsWith("--"))
                sql.AppendLine(wiersz);

        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(args[1])));
        File.WriteAllBytes(args[1], new byte[0]);
        using (OleDbConnection polaczenie = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + args[1]))
        {
            polaczenie.Open();
            new OleDbCommand(sql.ToString(), polaczenie).ExecuteNonQuery();
        }
        return 0;
    }
}
