namespace Evvelin.Firma.Fva.Cliente.UI.RegistrarMovil.RespuestaRegistroMovil
{
    /// <summary>
    /// The hash to sign and the time allowed, with a replacement derivation token.
    /// </summary>
    public class RespuestaAlSolicitarFirma
    {
        public int TiempoMaximoDeFirma { get; set; }

        public string HashAFirmar { get; set; }

        public string NuevoToken { get; set; }

        public bool FueExitosa { get; set; }
    }
}
