/*
 * Defines what an I/O control must provide: updating from register arrays or attribute and data
 * pairs, reading new or current output state, and reporting its module type.
 */
using System;

namespace Gardadex.SerialBus.Controls
{
    public interface ISvIoControl
    {
        bool UpdateControl(ushort[] regIn, ushort[] regOut, int offset);
        bool UpdateControl(int attrib, uint data);
        bool GetNewOutputState(ushort[] regOut, int offset);
        bool GetNewOutputState(ref uint data);
        bool GetOutputState(ref Byte[] data, int offset);

        Gardadex.SerialBus.Communications.enumModuleType ModuleType { get; }
    }
}
