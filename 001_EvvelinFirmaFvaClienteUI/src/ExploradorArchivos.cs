/*
 * Opens a file's folder, or the file itself, through the shell with Process.Start. Any failure is
 * written to the client trace instead of being thrown to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class ExploradorArchivos
    {
        public static void AbraLaCarpetaEnElExploradorDeArchivos(string laRutaDelArchivo)
        {
            var elNombreDelArchivo = Path.GetFileName(laRutaDelArchivo);

            // Removing the file name leaves the folder with its trailing separator; for example,
            // C:\x\a.pdf becomes C:\x\, which Process.Start opens in Explorer.
            var laRutaAMostrar = laRutaDelArchivo.Replace(elNombreDelArchivo, "");

            try
            {
                Process.Start(laRutaAMostrar);
            }
            catch (Exception exception)
            {
                SeguimientoDelCliente.Escriba(string.Format("Ocurrió un error abriendo la ruta local {0}.", laRutaAMostrar), exception.ToString());
            }
        }
        
        public static void AbraElArchivoEnElExploradorDeArchivos(string laRutaDelArchivo)
        {
            try
            {
                Process.Start(laRutaDelArchivo);
            }
            catch (Exception exception)
            {
                SeguimientoDelCliente.Escriba(string.Format("Ocurrió un error abriendo el archivo {0}.", laRutaDelArchivo), exception.ToString());
            }
        }
    }
}
