namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The Win32 values the code compares LibreriaWin32's answers with.
    /// </summary>
    public static class ConstantesWin32
    {
        public const int NULL = 0;
        public const int FALSE = 0;
        public const int TRUE = 1;
    }
}
