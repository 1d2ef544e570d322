/*
 * Kinds of failure while signing with a card, from PIN problems to a missing reader, card, inputs,
 * subject or private key.
 */
namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public enum TipoExcepcion
    {
        Ninguna = 0,
        // validaciones previas
        PinIncorrecto = 1,
        PinBloqueado = 2,

        NoControlada = 3,

        NoHayTarjetaAsociada = 4,
        FaltanInsumosParaFirmar = 5,

        NoHayLectoresConectados = 6,

        CanceloElIngresoDePin = 7,

        SujetoNoEncontrado = 8,

        NoHayLlavePrivada = 9
    }
}
