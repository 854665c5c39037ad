/*
 * Lazily loads id-to-text pairs from an embedded resource on first use, under a lock, then serves
 * lookups; an unknown id throws KeyNotFoundException.
 */
using System.Collections.Generic;
using System.IO;

internal static class SerialBusStringTable
{
  private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(547);
  private static bool loaded;

  internal static string GetString(int id)
  {
    lock (cache)
    {
      if (!loaded)
      {
        using (StreamReader table = new StreamReader(typeof(SerialBusStringTable).Assembly.GetManifestResourceStream("SerialBusStringTable.txt")))
        {
          string line;
          while ((line = table.ReadLine()) != null)
          {
            int tab = line.IndexOf('\t');
            // Lines without a tab, or starting with one, are skipped; a repeated id keeps its last
            // text.
            if (tab > 0)
              cache[int.Parse(line.Substring(0, tab))] = line.Substring(tab + 1);
          }
        }
        loaded = true;
      }
      return cache[id];
    }
  }
}
