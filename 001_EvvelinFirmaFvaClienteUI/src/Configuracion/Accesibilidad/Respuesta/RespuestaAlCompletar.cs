using System;

namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion.Accesibilidad.Respuesta
{
    /// <summary>
    /// Outcome of completing the authentication, with the token and when it expires.
    /// </summary>
    public class RespuestaAlCompletar
    {
        public bool FueExitosa { get; set; }

        public string Token { get; set; }

        public DateTime FechaExpiracionDelToken { get; set; }
    }
}
