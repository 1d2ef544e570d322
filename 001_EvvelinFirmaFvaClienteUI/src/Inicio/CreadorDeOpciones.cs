/*
 * Builds the tray menu's options in a fixed list order, and only the connect option is given the
 * view.
 */
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using System.Collections.Generic;

namespace Evvelin.Firma.Fva.Cliente.UI.Inicio
{
    public static class CreadorDeOpciones
    {
        public static List<IOpcion> ObtengaLasOpciones(IVista laVista)
        {
            // A new set of option objects is created on every call.
            return new List<IOpcion>()
            {
                new Tray.Opciones.Conectar(laVista),
                new Tray.Opciones.Consola(),
                new Tray.Opciones.Desconectar(),
                new Tray.Opciones.Configurar(),
                new Tray.Opciones.Ayuda(),
                new Tray.Opciones.Salir()
            };
        }
    } 
}
