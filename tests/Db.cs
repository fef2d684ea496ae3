using System;
using JALDERO.Entity.DB;

/// <summary>Puts the tests' own rows into the stand-in's database.</summary>
static class Db
{
    public static void Exec(string sql, params object[] values)
    {
        using (var db = new Solvevex_TestEntities())
        {
            db.Database.ExecuteSqlCommand(sql, values);
        }
    }

    public static T Add<T>(T row) where T : class
    {
        using (var db = new Solvevex_TestEntities())
        {
            db.Set<T>().Add(row);
            db.SaveChanges();
        }
        return row;
    }

    static int id = 100000;

    /// <summary>An id that no other test's row holds.</summary>
    public static int NextId()
    {
        return System.Threading.Interlocked.Add(ref id, 10);
    }

    public static string Unique()
    {
        return Guid.NewGuid().ToString("N").Substring(0, 12);
    }
}
