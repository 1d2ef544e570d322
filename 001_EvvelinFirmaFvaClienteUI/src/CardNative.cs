/*
 * P/Invoke declarations for four PC/SC functions in winscard.dll: establishing and releasing a
 * context, waiting for reader state changes, and disconnecting a card.
 */
using System;
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	public class CardNative
	{
		[DllImport("winscard.dll", EntryPoint = "SCardDisconnect", SetLastError = true)]
		internal static extern int SCardDisconnect(uint hCard, uint dwDisposition);
	
		[DllImport("winscard.dll", EntryPoint = "SCardEstablishContext", SetLastError = true)]
		internal static extern int SCardEstablishContext(uint dwScope, IntPtr pvReserved1, IntPtr pvReserved2, IntPtr phContext);

		[DllImport("winscard.dll", EntryPoint = "SCardGetStatusChange", SetLastError = true)]
		internal static extern int SCardGetStatusChange(IntPtr hContext, int dwTimeout, [In] [Out] SCard_ReaderState[] rgReaderStates, int cReaders);

		[DllImport("winscard.dll", EntryPoint = "SCardReleaseContext", SetLastError = true)]
		internal static extern int SCardReleaseContext(IntPtr hContext);
	}
}
