using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Evvelin.Firma.Fva.Cliente.UI.Controladores
{
    /// <summary>
    /// Punto único para los lectores: arranca y detiene el monitoreo de lectores (Monitor) y de
    /// tarjetas (Lector), y arma la lista de lectores con la tarjeta que tiene cada uno.
    /// </summary>
    public sealed class Lectores
    {
        private static readonly Lazy<Lectores> laInstancia = new Lazy<Lectores>(() => new Lectores(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        private Monitor elMonitor;
        private readonly List<Lector> losLectoresMonitoreados = new List<Lector>();

        public static Lectores Instancia()
        {
            return laInstancia.Value;
        }

        /// <summary>
        /// Arranca el monitoreo de lectores (que a su vez activa el de tarjetas de cada lector que
        /// aparece) y deja constancia en la sesión de que ya está activo.
        /// </summary>
        public void InicieElMonitoreoDeLectoresYTarjetas()
        {
            InicieMonitoreo();
            Sesion.Instancia.MonitoreoActivo = true;
        }

        /// <summary>
        /// Un solo monitor por proceso; si ya corre, no hace nada.
        /// </summary>
        public void InicieMonitoreo()
        {
            lock (losLectoresMonitoreados)
            {
                if (elMonitor == null)
                {
                    elMonitor = new Monitor();
                    elMonitor.InicieMonitoreo();
                }
            }
        }

        public void DetengaElMonitoreoDeLectores()
        {
            lock (losLectoresMonitoreados)
            {
                if (elMonitor != null)
                {
                    elMonitor.DetengaElMonitoreo();
                    elMonitor = null;
                }
                Sesion.Instancia.MonitoreoActivo = false;
            }
        }

        public void MonitoreeLasTarjetas(Lector elLector)
        {
            lock (losLectoresMonitoreados)
            {
                losLectoresMonitoreados.Add(elLector);
            }
            elLector.MonitoreeLasTarjetas();
        }

        /// <summary>
        /// El lector se fue (en el token USB, lector y tarjeta son uno): se deja de monitorear y,
        /// si era el lector de la sesión, la sesión se cierra.
        /// </summary>
        public void DetengaElMonitoreoDeTarjetas(string elIdDelLector)
        {
            List<Lector> losQueSeDetienen;
            lock (losLectoresMonitoreados)
            {
                losQueSeDetienen = losLectoresMonitoreados.FindAll(l => string.Equals(l.Id, elIdDelLector, StringComparison.OrdinalIgnoreCase));
                losLectoresMonitoreados.RemoveAll(l => losQueSeDetienen.Contains(l));
            }
            foreach (Lector elLector in losQueSeDetienen)
            {
                elLector.DetengaElMonitoreoDeTarjetas();
            }
            new Sesiones.Cierre.Coordinador().CierreSesion(elIdDelLector);
        }

        public void DetengaElMonitoreoDeTarjetas()
        {
            List<Lector> losQueSeDetienen;
            lock (losLectoresMonitoreados)
            {
                losQueSeDetienen = new List<Lector>(losLectoresMonitoreados);
                losLectoresMonitoreados.Clear();
            }
            foreach (Lector elLector in losQueSeDetienen)
            {
                elLector.DetengaElMonitoreoDeTarjetas();
            }
        }

        public int CantidadDeLectores()
        {
            return Invocador.Instancia.ObtengaLaCantidadDeLectoresConectados();
        }

        public bool ExisteUnaTarjetaNoReconocida()
        {
            return Invocador.Instancia.ExisteUnaTarjetaNoReconocida();
        }

        /// <summary>
        /// Un Lector por cada lector con tarjeta; su Tarjeta lleva los certificados leídos de ella.
        /// </summary>
        public List<Lector> ListeLosLectoresConTarjeta()
        {
            List<Lector> losLectores = new List<Lector>();
            foreach (ISlot elSlot in Invocador.Instancia.ListeLosLectoresConTarjeta())
            {
                // Un token sin inicializar (el espacio libre que siempre ofrece un módulo como
                // softhsm) no es una tarjeta del suscriptor.
                if (!TieneUnaTarjetaInicializada(elSlot))
                    continue;
                string idDelLector = elSlot.GetSlotInfo().SlotDescription;
                losLectores.Add(new Lector(idDelLector) { Tarjeta = CreeLaTarjeta(elSlot, idDelLector) });
            }
            return losLectores;
        }

        private Comun.Tarjeta CreeLaTarjeta(ISlot elSlot, string idDelLector)
        {
            List<Certificado> losCertificados = Invocador.Instancia.ObtengaLosCertificados(elSlot);
            Comun.Tarjeta laTarjeta = new Comun.Tarjeta()
            {
                Lector = idDelLector,
                CertificadoDeFirma = losCertificados.FirstOrDefault(c => EsDeFirma(c.X509Certificado)),
                CertificadoDeAutenticacion = losCertificados.FirstOrDefault(c => !EsDeFirma(c.X509Certificado)),
                NumeroDeSerieDeLaTarjeta = ObtengaElNumeroDeSerie(elSlot),
                TieneObjetosDeMas = HayObjetosNoValidos(elSlot)
            };
            // Una tarjeta con objetos de más no es válida todavía: primero se limpia
            // (BorrarCertificados), y los certificados de confianza se quedan.
            Tarjetas elControlador = new Tarjetas();
            laTarjeta.TieneCertificadosValidos = laTarjeta.TieneElCertificadoDeFirmaYAutenticacion
                && !laTarjeta.TieneObjetosDeMas
                && elControlador.ElCertificadoEsDeConfianza(laTarjeta.CertificadoDeAutenticacion.X509Certificado)
                && elControlador.ElCertificadoEsDeConfianza(laTarjeta.CertificadoDeFirma.X509Certificado);
            return laTarjeta;
        }

        private static bool HayObjetosNoValidos(ISlot elSlot)
        {
            try
            {
                return Invocador.Instancia.HayObjetosNoValidosEnLaTarjeta(elSlot);
            }
            catch (Exception e)
            {
                Configuracion.SeguimientoDelCliente.Escriba("No se pudieron revisar los objetos de la tarjeta.", e.ToString());
                return false;
            }
        }

        private static bool TieneUnaTarjetaInicializada(ISlot elSlot)
        {
            try
            {
                return elSlot.GetTokenInfo().TokenFlags.TokenInitialized;
            }
            catch
            {
                // Una tarjeta que no se reconoce sigue contando como tarjeta presente.
                return true;
            }
        }

        /// <summary>
        /// El certificado de firma es el de no repudio; el de autenticación, el otro.
        /// </summary>
        private static bool EsDeFirma(X509Certificate2 elCertificado)
        {
            X509KeyUsageExtension elUso = elCertificado.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            return elUso != null && (elUso.KeyUsages & X509KeyUsageFlags.NonRepudiation) == X509KeyUsageFlags.NonRepudiation;
        }

        private static string ObtengaElNumeroDeSerie(ISlot elSlot)
        {
            try
            {
                return elSlot.GetTokenInfo().SerialNumber;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Revisa que los certificados de la sesión sigan en la tarjeta del lector de la sesión.
        /// </summary>
        public bool LosCertificadosEstanPresentesEnLaTarjeta()
        {
            ISlot elSlot = Invocador.Instancia.ObtengaElSlotPorId(Sesion.Instancia.IdDelDelLector, true);
            if (elSlot == null)
                return false;
            List<Certificado> losCertificados = Invocador.Instancia.ObtengaLosCertificados(elSlot);
            return EstaElCertificado(losCertificados, Sesion.Instancia.CertificadoDeAutenticacion)
                && EstaElCertificado(losCertificados, Sesion.Instancia.CertificadoDeFirma);
        }

        private static bool EstaElCertificado(List<Certificado> losCertificados, X509Certificate2 elCertificado)
        {
            return elCertificado != null && losCertificados.Exists(c => c.X509Certificado.Equals(elCertificado));
        }
    }
}
