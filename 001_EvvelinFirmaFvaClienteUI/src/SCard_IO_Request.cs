/*
 * Protocol header for native smart-card I/O; Pack = 1 lays out the two uints as 8 bytes with no
 * padding.
 */
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SCard_IO_Request
    {
        public uint m_dwProtocol;
        public uint m_cbPciLength;
    }
}
