using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

internal static partial class SerialBusStringTable
{
  private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(547);
  private static BinaryReader reader;
  private static byte[] buffer;
  private static short tableSize;
  private static bool loaded;
  private static byte[] key;
}
