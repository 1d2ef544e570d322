/*
 * Keyboard shortcut settings: whether shortcuts start enabled, and which window or agent action
 * each shortcut opens, each numbered from 1.
 */
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI.Comun
{
    public enum InicioAtajosDelTeclado
    {
        /// <summary>
        /// The Description attribute holds the display text for each value.
        /// </summary>
        [Description("Deshabilitado")]
        Deshabilitado = 1,

        [Description("Habilitado")]
        Habilitado = 2
    }

    public enum AtajosDelTeclado
    {
        AbrirLaVentanaConsola = 1,
        ConectarElAgenteGaudi = 2,
        AbrirLaVentanaFirmar = 3,
        AbrirLaVentanaValidarFirma = 4,
        DesconectarElAgenteGaudi = 5,
        AbrirLaVentanaRegistroMovil = 6,
        AbrirLaVentanaDesbloqueoPinMovil = 7,
        ConsultarSolicictud = 8
    }
}
