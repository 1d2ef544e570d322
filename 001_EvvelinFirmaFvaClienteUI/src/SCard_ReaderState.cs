/*
 * Reader state record for native smart-card status calls; fields marshal in the order declared,
 * and the ATR array is placed inline as exactly 32 bytes.
 */
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SCard_ReaderState
    {
        public string m_szReader;

        public System.IntPtr m_pvUserData;

        public int m_dwCurrentState;

        public int m_dwEventState;

        public int m_cbAtr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] m_rgbAtr;
    }
}
