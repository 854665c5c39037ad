/*
 * Base class for the module and settings panels. Its virtual members return false or do nothing
 * until a subclass overrides them, and it maps module types and index positions to bus addresses.
 */
using System;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;

namespace Gardadex.SerialBus.Controls
{
    public class SvControl : UserControl
    {
        /// <summary>
        /// Eight addresses per module type, in rows ordered by the enumModuleType value; an entry's
        /// position is (int)moduleType * 8 + index.
        /// </summary>
        public static byte[] moduleAddress = new byte[]
        {
            0x40, 0x42, 0x44, 0x46, 0x48, 0x4A, 0x4C, 0x4E, 0x50, 0x52, 0x54, 0x56, 0x58, 0x5A, 0x5C, 0x5E,
            0xA0, 0xA2, 0xA4, 0xA6, 0xA8, 0xAA, 0xAC, 0xAE, 0xB0, 0xB2, 0xB4, 0xB6, 0xB8, 0xBA, 0xBC, 0xBE,
            0xE0, 0xE2, 0xE4, 0xE6, 0xE8, 0xEA, 0xEC, 0xEE, 0xC0, 0xC2, 0xC4, 0xC6, 0xC8, 0xCA, 0xCC, 0xCE, 
            0x28, 0x2A, 0x2C, 0x2E, 0x48, 0x4A, 0x4C, 0x4E, 0xA4, 0xA6, 0xC0, 0xC2, 0xC4, 0xC6, 0xE0, 0xE2
        };

        public SvControl()
        {

        }

        public virtual bool Init(SvPacket packet, Version firmwareVersion, params System.Object[] args)
        {
            return false;
        }

        public virtual bool UpdateControl()
        {
            return false;
        }

        public virtual void GetDefaultState(ref stDefaultIoState ioState)
        {

        }

        public virtual void SetDefaultState(ref stDefaultIoState ioState)
        {

        }

        internal byte GetModuleAddress(enumModuleType moduleType, int index)
        {
            if (moduleType <= enumModuleType.AIN2)
            {
                // Type ordinal 1 with index 3 reads entry 11; a type above AIN2 or an index of 8
                // or more returns 0.
                if (index < 8)
                    return moduleAddress[(int)moduleType * 8 + index];
            }

            return 0;
        }

        internal int GetModuleIndex(enumModuleType moduleType, byte address)
        {
            if (moduleType <= enumModuleType.AIN2)
            {
                // Searches only the given type's row and returns the position (0-7) of the first
                // match, so an address stored under another type gives -1.
                for (int x = 0; x < 8; x++)
                {
                    if (moduleAddress[(int)moduleType * 8 + x] == address)
                        return x;
                }
            }

            return -1;
        }
    }
}
