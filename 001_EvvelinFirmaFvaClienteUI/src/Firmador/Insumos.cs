namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    internal sealed class Insumos
    {
        /// <summary>
        ///Verifica si se tienen todos los insumos para firmar. Si no se tienen, retorna cuales faltan
        /// </summary>
        public static string TieneTodosLosInsumosParaFirmar(DatosParaFirmar losDatos, string elPinDelUsuario)
        {
            string faltaInsumo = string.Empty;

            // losDatos must not be null, because it is dereferenced here without a check.
            if (losDatos.CertificadoDelFirmante == null)
                faltaInsumo = "El certificado del firmante";

            if (losDatos.HashAFirmar == null)
                faltaInsumo = "El hash a firmar";

            if (string.IsNullOrEmpty(elPinDelUsuario))
                faltaInsumo = "El pin de usuario";

            return faltaInsumo;

        }
    }
}
