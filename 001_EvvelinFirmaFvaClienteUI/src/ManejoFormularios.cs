/*
 * Closes open Windows Forms chosen by their Name property, compared without regard to case. Each
 * method first copies Application.OpenForms into a new list and then closes the matches from that
 * copy. This keeps closing a form from changing the collection while it is being enumerated.
 * Closing goes through Comun.IFormulario.Cierrese, so every matched form must implement that
 * interface or the cast throws InvalidCastException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class ManejoFormularios
    {
        public static void CierreTodosLosFormulariosMenosLaConsola()
        {
            // Every open form except the console is closed, so each of them must implement
            // Comun.IFormulario.
            List<Form> elConjuntoDeFormularios = ObtengaLosFormulariosAbiertos().FindAll((c => !String.Equals(c.Name, "FormularioConsola", StringComparison.OrdinalIgnoreCase)));

            foreach (var formulario in elConjuntoDeFormularios)
            {
                ((Comun.IFormulario)formulario).Cierrese();
            }
        }

        public static void CierreTodosLosFormulariosDeReintentosDeConexion()
        {
            // Three form names are closed together: connection retry, notification information and
            // certificate deletion.
            List<Form> elConjuntoDeFormularios = ObtengaLosFormulariosAbiertos().FindAll(
                (c =>  String.Equals(c.Name, "FormularioDeReintentoDeConexion", StringComparison.OrdinalIgnoreCase) || String.Equals(c.Name, "InformacionDeNotificacion", StringComparison.OrdinalIgnoreCase) || String.Equals(c.Name, "BorrarCertificados", StringComparison.OrdinalIgnoreCase))
            );

            foreach (var formulario in elConjuntoDeFormularios)
            {
                ((Comun.IFormulario)formulario).Cierrese();
            }
        }

        public static void CierreElFormularioDeBorrarCertificadosSiEstaAbierto()
        {
            // Every form with this name is closed, not only the first.
            List<Form> elConjuntoDeFormularios = ObtengaLosFormulariosAbiertos().FindAll((c => String.Equals(c.Name, "BorrarCertificados", StringComparison.OrdinalIgnoreCase)));

            if (elConjuntoDeFormularios.Count > 0)
            {
                foreach (var formulario in elConjuntoDeFormularios)
                {
                    ((Comun.IFormulario)formulario).Cierrese();
                }
            }
        }

        public static void CierreElFormularioDeIngresoALasOpcionesSiEstaAbierto()
        {
            // A name match is enough, so several open copies of the options login form are all
            // closed.
            List<Form> elConjuntoDeFormularios = ObtengaLosFormulariosAbiertos().FindAll((c => String.Equals(c.Name, "FormularioDeIngresoOpciones", StringComparison.OrdinalIgnoreCase)));

            if (elConjuntoDeFormularios.Count > 0)
            {
                foreach (var formulario in elConjuntoDeFormularios)
                {
                    ((Comun.IFormulario)formulario).Cierrese();
                }
            }
        }

        private static List<Form> ObtengaLosFormulariosAbiertos()
        {
            // Returns a fresh list, which is empty when no forms are open, so callers can close
            // forms while iterating without touching Application.OpenForms itself.
            List<Form> elConjuntoDeFormularios = new List<Form>();

            FormCollection losFormulariosAbiertos = Application.OpenForms;
            if (losFormulariosAbiertos != null && losFormulariosAbiertos.Count > 0)
            {
                foreach (Form unFormulario in losFormulariosAbiertos)
                {
                    elConjuntoDeFormularios.Add(unFormulario);
                }
            }
            return elConjuntoDeFormularios;
        }
    }
}
