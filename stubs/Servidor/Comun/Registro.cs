// Stand-in (suplente) for another organisation's servers: its log (standard output; iniciar.sh sends it to a file).
namespace Suplente.Comun;

public static class Registro
{
    static readonly object elCandado = new();
    public static void Escriba(string elTexto)
    {
        lock (elCandado) Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {elTexto}");
    }
}
