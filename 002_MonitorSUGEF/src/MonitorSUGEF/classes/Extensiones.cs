namespace MonitorSUGEF.classes
{
    /// <summary>
    /// Lo que net48 no trae y los archivos usan.
    /// </summary>
    internal static class Extensiones
    {
        public static bool Contains(this string texto, string valor, StringComparison comparacion)
        {
            return texto.IndexOf(valor, comparacion) >= 0;
        }
    }
}
