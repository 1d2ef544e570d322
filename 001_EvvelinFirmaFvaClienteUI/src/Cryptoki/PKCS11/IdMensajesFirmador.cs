namespace Evvelin.Firma.Fva.Cliente.Cryptoki.PKCS11
{
    /// <summary>
    /// The codes the agent sends to complete a card authentication that did not sign (1 is a
    /// signed hash). The same numbers the registration and unlock forms send for these cases.
    /// </summary>
    public enum IdMensajesFirmador
    {
        AutenticacionRechazada = 2,
        AutenticacionConError = 3,
        AutenticacionSinRespuesta = 4,
        ErrorAlFIrmar = 5
    }
}
