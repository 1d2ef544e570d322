/*
 * Clears the session's authentication. It drops the token, moves its expiry one minute into the
 * past so it reads as already expired, and resets the selected authentication option to Ninguna.
 */
using System;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class EliminadorToken
    {
        public static void ElimineElTokenDeAutenticacion()
        {
            Sesion.Instancia.TokenAutenticacion = null;
            Sesion.Instancia.FechaExpiracionToken = DateTime.Now.AddMinutes(-1);
            Sesion.Instancia.OpcionSeleccionadaAutenticacion = Opcion.Ninguna;
        }
    }
}
