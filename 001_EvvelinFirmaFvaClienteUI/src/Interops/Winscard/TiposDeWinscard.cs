namespace Evvelin.Firma.Fva.Cliente.UI.Interops.Winscard
{
    /// <summary>
    /// Return codes of the PC/SC API (winscard / pcsc-lite) that the invoker compares against.
    /// </summary>
    public class ErrorCodes
    {
        public const int SCARD_S_SUCCESS = 0;
    }

    /// <summary>
    /// Reader state bits of SCARD_READERSTATE (dwCurrentState / dwEventState), as PC/SC defines them.
    /// </summary>
    public enum SCARD_STATE_ASSIGNMENTS : uint
    {
        SCARD_STATE_UNAWARE = 0x0,
        SCARD_STATE_CHANGED = 0x2,
        SCARD_STATE_EMPTY = 0x10,
        SCARD_STATE_PRESENT = 0x20,
        SCARD_STATE_MUTE = 0x200
    }

    /// <summary>
    /// What SCardDisconnect does with the card (dwDisposition).
    /// </summary>
    public enum DISCONNECT : uint
    {
        Leave = 0
    }
}
