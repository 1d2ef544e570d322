/*
 * Holds one lazily created Sesion that every caller reaches through Instancia. All state is kept
 * in plain settable properties with no locking or validation. Each token is paired with an expiry
 * date, but nothing here compares the two; readers such as Mapeador take whatever value is stored
 * at call time. Only the constructor's defaults are guaranteed on first access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The agent's session: one instance per process, read and written by every job (the card and
    /// its certificates, the subscriber, the tokens of each purpose with their expiry, the state
    /// of the connection and the user's start-up choices).
    /// </summary>
    public class Sesion
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode builds the instance on first access to Instancia,
        /// exactly once, even when several threads ask at the same time.
        /// </summary>
        private static readonly Lazy<Sesion> laInstancia = new Lazy<Sesion>(() => new Sesion());

        public static Sesion Instancia
        {
            get { return laInstancia.Value; }
        }

        /// <summary>
        /// Private, so Instancia is the only way to reach a session.
        /// </summary>
        private Sesion()
        {
            // Startup defaults: disconnected, no connection mode or option, manual start,
            // shortcuts enabled, disconnected message shown. Every other property starts at its
            // type default: null, false, zero, or DateTime.MinValue for dates.
            Estado = EstadoDeConexion.Desconectado;
            ModoDeConexion = ModoDeConexion.Ninguno;
            OpcionSeleccionadaAutenticacion = Opcion.Ninguna;
            TipoDeInicio = TipoDeInicio.Manual;
            InicioAtajosDelTeclado = InicioAtajosDelTeclado.Habilitado;
            DebeMostrarMesajeDeDesconectado = true;
            // Captured once: a session still running after the new year keeps the old year unless
            // it is set again.
            AnioActual = DateTime.Now.Year;
        }

        /// <summary>
        /// The text colour of the forms: the system's window text, so a high-contrast theme is
        /// followed.
        /// </summary>
        public Color ColorPrimerPlano
        {
            get { return SystemColors.WindowText; }
        }

        public EstadoDeConexion Estado { get; set; }
        public ModoDeConexion ModoDeConexion { get; set; }
        public EstadoDeValidaciones EstadoDeLasValidaciones { get; set; }
        public Opcion OpcionSeleccionadaAutenticacion { get; set; }

        public TipoDeInicio TipoDeInicio { get; set; }
        public InicioAtajosDelTeclado InicioAtajosDelTeclado { get; set; }
        public bool AccesibilidadActiva { get; set; }
        public int AnioActual { get; set; }

        public string NombreDelSuscriptor { get; set; }
        public string IdentificacionDelSuscriptor { get; set; }

        public X509Certificate2 CertificadoDeAutenticacion { get; set; }
        public X509Certificate2 CertificadoDeFirma { get; set; }
        public string NumeroDeSerieDeLaTarjeta { get; set; }
        public string IdDelDelLector { get; set; }
        public string IdDelDelLectorParaBorrarCertificados { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null until assigned rather than starting as an empty
        /// list.
        /// </summary>
        public List<byte[]> CertificadosBorradosDeLaTarjeta { get; set; }

        /// <summary>
        /// Four token and expiry pairs, one per purpose; of these, Mapeador reads only
        /// TokenAutenticacionDerivacion.
        /// </summary>
        public string TokenAutenticacion { get; set; }
        public DateTime FechaExpiracionToken { get; set; }
        public string TokenAutenticacionDerivacion { get; set; }
        public DateTime FechaExpiracionTokenDerivacion { get; set; }
        public string TokenAutenticacionDesbloqueo { get; set; }
        public DateTime FechaExpiracionTokenDesbloqueo { get; set; }
        public string TokenAutenticacionConfiguracion { get; set; }
        public DateTime FechaExpiracionTokenConfiguracion { get; set; }

        public bool TieneInstaladoAlMenosUnDriver { get; set; }
        public bool MonitoreoActivo { get; set; }
        public bool EstaBloqueadoElInicio { get; set; }
        public bool DebeMostrarMesajeDeDesconectado { get; set; }
        public bool DebeMostrarQueSeleccioneUnaTarjeta { get; set; }
        public bool DebeMostrarMesajeDeComponenteDesactualizado { get; set; }
    }
}
