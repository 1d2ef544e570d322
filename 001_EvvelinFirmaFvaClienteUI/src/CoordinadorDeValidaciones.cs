/*
 * Thin coordinator over the static requirement validator. The first four methods forward straight
 * to it. The retry path closes connection-retry forms and re-runs the checks. It then either
 * starts reader monitoring, updates the tray and launches a session on a new Coordinador, or shows
 * the form listing the failed requirements.
 */
using System.Collections.Generic;
using Evvelin.Firma.Fva.Cliente.UI.AplicacionSesiones;
using Evvelin.Firma.Fva.Cliente.UI.Sesiones.Inicio;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public class CoordinadorDeValidaciones
    {
        
        public bool SeCumplenLosPrerrequisitos()
        {
            return ValidadorDeRequisitos.ValideLosPrerrequisitos();
        }

        public List<string> ValideLosRequisitos()
        {
            return ValidadorDeRequisitos.ValideLosRequisitos();
        }

        public bool SeCumplenTodosLosRequisitos(List<string> losRequisitos)
        {
            return ValidadorDeRequisitos.SeCumplenTodosLosRequisitos(losRequisitos);
        }

        public bool SeCumplenTodosLosRequisitosAlInciar(List<string> losRequisitos)
        {
            // Calls the validator's start-up variant, not the plain check that the retry path
            // below uses.
            return ValidadorDeRequisitos.SeCumplenTodosLosRequisitosAlIniciar(losRequisitos);
        }
        
        public void ReintenteLasValidacionesDeRequisitos(IVista laVista)
        {
            ManejoFormularios.CierreTodosLosFormulariosDeReintentosDeConexion();
            
            var laColeccionDeRequisitos = ValideLosRequisitos();
            // On success the steps run in this order: reader monitoring, tray update, then a
            // session thread with both flags true. The same list feeds the failure window, so the
            // requirements are validated only once per retry.
            if (SeCumplenTodosLosRequisitos(laColeccionDeRequisitos))
            {
                Controladores.Lectores.Instancia().InicieMonitoreo();
                
                ActualizadorDeTray.Instancia().ActualiceElTrayPorRequisitosCorregidos();
                var elCoordinador = new Coordinador(laVista);
                elCoordinador.InicieSesionThread(true, true);
            }
            else
            {
                MuestreLaVentanaDeRequisitosFaltantes(laColeccionDeRequisitos, laVista);
            }
            
            
        }

        public void MuestreLaVentanaDeRequisitosFaltantes(List<string> losRequisitos, IVista laVista)
        {
            AdministradorFormularioDeValidaciones.Instancia().MuestreValidacionesFallidas(losRequisitos, laVista);
        }
    }
}
