using System;
using System.Configuration;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio;
using Microsoft.Win32;

namespace Evvelin.Firma.Fva.Cliente.UI.Configuracion
{
    /// <summary>
    /// The agent's settings. The addresses of the hub and of the services come from the appSettings
    /// of "Firmador EVVELIN.exe.config"; the start type and the keyboard shortcuts are the user's
    /// choices, kept per user in HKEY_CURRENT_USER\Software\Agente GAUDI.
    /// </summary>
    public class Repositorio
    {
        private const string LaLlaveDelUsuario = "Software\\Agente GAUDI";
        private const string ElValorTipoDeInicio = "TipoDeInicio";
        private const string ElValorAtajosDelTeclado = "InicioAtajosDelTeclado";

        public string ObtengaElUrlDelHub()
        {
            string elUrl = ConfigurationManager.AppSettings["UrlDelHub"];
            if (string.IsNullOrWhiteSpace(elUrl))
            {
                throw new UrlNoEncontradaException("No se encontró la dirección del hub (UrlDelHub) en la configuración del agente.");
            }
            return elUrl.Trim();
        }

        /// <summary>
        /// The first address of UrlsDelDmzFirmador (separated by ';') where the given service
        /// answers that it is available; when none answers, the first one, so the service's own
        /// availability check before each request gives the unavailable reply.
        /// </summary>
        public string ObtengaElUrlDelDmzFirmador(ConsultanteBase elConsultante)
        {
            string lasUrls = ConfigurationManager.AppSettings["UrlsDelDmzFirmador"] ?? string.Empty;
            string laPrimera = null;
            foreach (string unaUrl in lasUrls.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string laUrl = unaUrl.Trim();
                if (laUrl.Length > 0 && elConsultante.ValideSiElServicioEstaDisponible(laUrl))
                {
                    return laUrl;
                }
                laPrimera = laPrimera ?? (laUrl.Length > 0 ? laUrl : null);
            }
            return laPrimera ?? throw new UrlNoEncontradaException("No se encontró ninguna dirección en UrlsDelDmzFirmador en la configuración del agente.");
        }

        public TipoDeInicio ObtengaLaConfiguracionDelTipoInicio()
        {
            return (TipoDeInicio)LeaElValor(ElValorTipoDeInicio, (int)TipoDeInicio.Manual);
        }

        public InicioAtajosDelTeclado ObtengaLaConfiguracionDelInicioAtajosDelTeclado()
        {
            return (InicioAtajosDelTeclado)LeaElValor(ElValorAtajosDelTeclado, (int)InicioAtajosDelTeclado.Habilitado);
        }

        public void EstablezcaLaConfiguracionDeTipoDeInicio(TipoDeInicio laNuevaConfiguracion)
        {
            GuardeElValor(ElValorTipoDeInicio, (int)laNuevaConfiguracion);
        }

        public void EstablezcaLaConfiguracionDeAtajosDelTeclado(InicioAtajosDelTeclado laNuevaConfiguracion)
        {
            GuardeElValor(ElValorAtajosDelTeclado, (int)laNuevaConfiguracion);
        }

        private int LeaElValor(string elNombre, int elValorPorDefecto)
        {
            using (RegistryKey laLlave = Registry.CurrentUser.OpenSubKey(LaLlaveDelUsuario))
            {
                object elValor = laLlave?.GetValue(elNombre);
                return elValor is int elEntero ? elEntero : elValorPorDefecto;
            }
        }

        private void GuardeElValor(string elNombre, int elValor)
        {
            using (RegistryKey laLlave = Registry.CurrentUser.CreateSubKey(LaLlaveDelUsuario))
            {
                laLlave.SetValue(elNombre, elValor, RegistryValueKind.DWord);
            }
        }
    }
}
