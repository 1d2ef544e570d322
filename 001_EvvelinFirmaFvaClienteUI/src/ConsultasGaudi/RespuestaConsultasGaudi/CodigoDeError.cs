/*
 * Certificate check errors from Gaudi queries; zero means no error, and higher values name why the
 * check failed.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.ConsultasGaudi.RespuestaConsultasGaudi
{
    public enum CodigoDeError
    {
        SinErrores = 0,
        ProblemasAlValidar = 1,
        CertificadoNoValido = 2,
        CertificadoNoVigente = 3,
        CertificadoRevocado = 4
    }
}
