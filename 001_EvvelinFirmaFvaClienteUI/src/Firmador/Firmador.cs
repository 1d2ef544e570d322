/*
 * Signs a hash with the private key on a smart card through a PKCS#11 library, which is loaded
 * once for the process by a lazily created singleton. FirmeSinSolicitarElPin checks its inputs and
 * that a card is present, then finds the slot whose card holds the signer's certificate and logs
 * in with the given PIN. It picks the signing certificate's label through ObtenedorDeLLaves and
 * signs with the private key that shares that label. Outcomes, failures included, come back as a
 * ResultadoDeFirma. Exceptions are sorted into TipoExcepcion categories by searching their text
 * for PKCS#11 return-code names or a message fragment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public sealed class Firmador : IDisposable

    {
        #region "Constructores"

        /// <summary>
        /// ExecutionAndPublication runs the constructor at most once, even under concurrent first
        /// access, so the driver is loaded a single time; if the constructor throws, Lazy caches
        /// that exception and rethrows it on every later access.
        /// </summary>
        private static readonly Lazy<Firmador> laInstancia = new Lazy<Firmador>(() => new Firmador(), System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        public static Firmador Instancia
        {
            get
            {
                return laInstancia.Value;
            }
        }

        /// <summary>
        /// Field initializers run before this body, so lasFabricas already exists when it is used
        /// here to load the library found at the driver path.
        /// </summary>
        private Firmador()
        {
            string laRutaDelDriver = CargadorDePkcs11Dll.Instancia.ObtengaLaRutaDelDriver();
            // MultiThreaded asks Pkcs11Interop to let the library use OS locking so it can
            // be called from several threads.
            elInteropPKCS11 = lasFabricas.Pkcs11LibraryFactory.LoadPkcs11Library(lasFabricas, laRutaDelDriver, AppType.MultiThreaded, InitType.WithoutFunctionList);
        }
        #endregion


        #region "Propiedades y atributos"

        private readonly Pkcs11InteropFactories lasFabricas = new Pkcs11InteropFactories();

        /// <summary>
        /// Loaded library handle, used for slot lists and PIN-attempt queries, and released by
        /// Dispose.
        /// </summary>
        private IPkcs11Library elInteropPKCS11;
        #endregion

        /// <summary>
        ///  Busca el lector que tiene el certificado del firmante y firma el hash con la llave privada asociada
        /// </summary>
        /// <param name="losDatosParaFirmar"></param>
        /// <param name="elPinDeUsuario"></param>
        public ResultadoDeFirma FirmeSinSolicitarElPin(DatosParaFirmar losDatosParaFirmar, string elPinDeUsuario)
        {
            // Declared outside the try so the catch can query remaining PIN attempts on it; it is
            // still null when the failure happens before the slot lookup.
            ISlot elLectorConTarjeta = null;
            try
            {
                // Any non-empty text from Insumos means an input is missing: no certificate, no
                // hash, or a null or empty PIN. A null losDatosParaFirmar throws inside that check
                // and ends as NoControlada.
                if (Insumos.TieneTodosLosInsumosParaFirmar(losDatosParaFirmar, elPinDeUsuario) != string.Empty)
                {
                    return CreeElResultadoDeFirmaFallido(TipoExcepcion.FaltanInsumosParaFirmar);
                }

                // Early exit when no slot reports a token, before any card is read.
                if (!LectorConTarjeta.HayLectoresConectados(elInteropPKCS11))
                {
                    return CreeElResultadoDeFirmaFallido(TipoExcepcion.NoHayLectoresConectados);
                }

                // Null here means no present card holds a certificate equal to the signer's.
                elLectorConTarjeta = ObtenerElLectorPor(losDatosParaFirmar.CertificadoDelFirmante);
                if (elLectorConTarjeta is null)
                {
                    return CreeElResultadoDeFirmaFallido(TipoExcepcion.NoHayTarjetaAsociada);
                }

                // A read-only session is enough for login and signing; the using block closes it
                // even when a later step throws.
                using (var laSesion = elLectorConTarjeta.OpenSession(SessionType.ReadOnly))
                {
                    laSesion.Login(CKU.CKU_USER, elPinDeUsuario);

                    // A SHA-n RSA PKCS mechanism makes the token digest its input before PKCS#1
                    // v1.5 signing, so HashAFirmar is handed over as the data to be digested.
                    var elMecanismo = ObtengaElMecanismoDeFirma(losDatosParaFirmar.Algoritmo);

                    ObtenedorDeLLaves obtenedorDeLLaves = new ObtenedorDeLLaves();

                    // ObtengaLabelDeLaLlavePrivada takes the session by ref, and a using variable
                    // cannot be passed by ref, so a local copy is passed instead.
                    ISession laSesionPorReferencia = laSesion;
                    string laLabelDeLaLlavePrivada = obtenedorDeLLaves.ObtengaLabelDeLaLlavePrivada(ref laSesionPorReferencia);
                    // Throws if no private key carries that label; the message contains "llave
                    // privada", which the catch maps to NoHayLlavePrivada.
                    IObjectHandle laLlavePrivada = obtenedorDeLLaves.ObtenerLlavePrivadaXLabel(laLabelDeLaLlavePrivada, laSesion);
                    byte[] elHashFirmado = laSesion.Sign(elMecanismo, laLlavePrivada, losDatosParaFirmar.HashAFirmar);

                    // Reached only on success; when an exception is thrown, the session is closed
                    // by the using block without this call.
                    laSesion.Logout();

                    return new ResultadoDeFirma(elHashFirmado, TipoExcepcion.Ninguna);
                }
            }
            catch (Exception Excepcion)
            {
                // PKCS#11 errors are recognised by their return-code names in the exception text.
                // Both an incorrect PIN and a PIN of invalid length count as PinIncorrecto and
                // report the remaining attempts.
                if (Excepcion.ToString().Contains("CKR_PIN_INCORRECT") || Excepcion.ToString().Contains("CKR_PIN_LEN_RANGE"))
                {
                    int? intentosDePin = new Tarjetas().ObtengaLosIntentosRestantesDePin(elLectorConTarjeta, elInteropPKCS11);

                    SeguimientoDelCliente.Escriba($"Se registra un error de fallo de pin, cantidad de intentos {intentosDePin}  excepción: ", Excepcion.ToString());
                    return new ResultadoDeFirma(null, TipoExcepcion.PinIncorrecto, intentosDePin);
                }
                else if (Excepcion.ToString().Contains("CKR_PIN_LOCKED"))
                {

                    RegistreBloqueoDePin(Excepcion, elLectorConTarjeta);
                    return CreeElResultadoDeFirmaFallido(TipoExcepcion.PinBloqueado, Excepcion);
                }
                else if (Excepcion.ToString().Contains("llave privada"))
                {
                    // Matches the messages ObtenedorDeLLaves throws when no signing certificate or
                    // no key with its label is found; a wrong certificate count on the card does
                    // not match and falls through to NoControlada.
                    SeguimientoDelCliente.Escriba("Ocurrió un error en el método firme: ", Excepcion.ToString());
                    return CreeElResultadoDeFirmaFallido(TipoExcepcion.NoHayLlavePrivada, Excepcion);
                }
                SeguimientoDelCliente.Escriba("Ocurrió un error en el método firme: ", Excepcion.ToString());
                return new ResultadoDeFirma(null, TipoExcepcion.NoControlada, Excepcion);
            }
        }

        /// <summary>
        /// Only logs: records the lock, then tries to log the remaining PIN attempts, swallowing
        /// any error from that query so the caller still returns PinBloqueado.
        /// </summary>
        public void RegistreBloqueoDePin(Exception laExcepcion, ISlot elLectorConTarjeta)
        {
            SeguimientoDelCliente.Escriba("Se registra un error de pin bloqueado excepción: ", laExcepcion.ToString());
            try
            {
                int? cantidadDeIntentosRestantes = new Tarjetas().ObtengaLosIntentosRestantesDePin(elLectorConTarjeta, elInteropPKCS11);
                SeguimientoDelCliente.Escriba($"Se procede a escribir la cantidad de intentos de pin restantes: {cantidadDeIntentosRestantes}", string.Empty);
            }
            catch (Exception Excepcion)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar escribir la cantidad de intentos de pin restantes por bloqueo de pin", Excepcion.ToString());
            }
        }

        /// <summary>
        /// Según el tipo de algoritmo que se indique, retorna el mecanismo de firma correspondiente
        /// </summary>
        private IMechanism ObtengaElMecanismoDeFirma(AlgoritmosDeHash elAlgoritmo)
        {
            // Maps each hash algorithm to the RSA PKCS#1 mechanism that digests with it; any other
            // enum value leaves null.
            IMechanism resultado = null;
            switch (elAlgoritmo)
            {
                case AlgoritmosDeHash.SHA1:
                    {
                        resultado = lasFabricas.MechanismFactory.Create(CKM.CKM_SHA1_RSA_PKCS);
                        break;
                    }
                case AlgoritmosDeHash.SHA256:
                    {
                        resultado = lasFabricas.MechanismFactory.Create(CKM.CKM_SHA256_RSA_PKCS);
                        break;
                    }
                case AlgoritmosDeHash.SHA384:
                    {
                        resultado = lasFabricas.MechanismFactory.Create(CKM.CKM_SHA384_RSA_PKCS);
                        break;
                    }

                case AlgoritmosDeHash.SHA512:
                    {
                        resultado = lasFabricas.MechanismFactory.Create(CKM.CKM_SHA512_RSA_PKCS);
                        break;
                    }
            }

            return resultado;
        }

        /// <summary>
        /// Busca el lector que tiene el certificado indicado
        /// </summary>
        private ISlot ObtenerElLectorPor(X509Certificate elCertificado)
        {
            // Returns the first slot with a token whose card holds a certificate equal to
            // elCertificado by X509Certificate.Equals. A card that cannot be read is logged and
            // skipped, so one failing reader does not stop the search.
            var certificadosEnLaTarjeta = new List<X509Certificate2>();

            var elListadoDeLectores = elInteropPKCS11.GetSlotList(SlotsType.WithTokenPresent);

            foreach (var lector in elListadoDeLectores)
            {
                try
                {
                    certificadosEnLaTarjeta = LeerCertificadosDeTarjeta(lector);
                    foreach (X509Certificate2 certificado in certificadosEnLaTarjeta)
                    {
                        if (certificado.Equals(elCertificado))
                            return lector;
                    }
                }
                catch (Exception Excepcion)
                {
                    SeguimientoDelCliente.Escriba("Error al obtener lector por certificado.", Excepcion.ToString());
                }
            }

            return null;
        }

        /// <summary>
        /// Crea la respuesta de firma fallida a partir del tipo de excepción que se incluye
        /// </summary>
        private ResultadoDeFirma CreeElResultadoDeFirmaFallido(TipoExcepcion elTipoDeExcepcion)
        {
            return CreeElResultadoDeFirmaFallido(elTipoDeExcepcion, new Exception());
        }

        /// <summary>
        /// Crea la respuesta de firma fallida a partir del tipo de excepción y la excepción que se indiquen
        /// </summary>
        private ResultadoDeFirma CreeElResultadoDeFirmaFallido(TipoExcepcion elTipoDeExcepcion, Exception laExcepcion)
        {
            return new ResultadoDeFirma(null, elTipoDeExcepcion, laExcepcion);
        }

        /// <summary>
        /// Lee los certificados de la tarjeta inteligente que está en el lector indicado
        /// </summary>        
        private List<X509Certificate2> LeerCertificadosDeTarjeta(ISlot elLector)
        {
            var laListaDeCertificados = new List<X509Certificate2>();

            if (elLector is null)
            {
                throw new Exception("El slot seleccionado fue extraído");
            }

            using (var elLectorX509Store = elLector.OpenSession(SessionType.ReadWrite))
            {
                var laLlavesDeBusqueda = new List<IObjectAttribute>();
                var losAtributosDeBusqueda = new List<CKA>();                            

                laLlavesDeBusqueda.Add(elLectorX509Store.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));
                elLectorX509Store.FindObjectsInit(laLlavesDeBusqueda);
                // Fetches at most two certificate objects per card; with three on a card, only the
                // first two returned are compared.
                var nuestrosCertificados = elLectorX509Store.FindObjects(2);
                elLectorX509Store.FindObjectsFinal();

                losAtributosDeBusqueda.Add(CKA.CKA_VALUE);

                for (int i = 0, loopTo = nuestrosCertificados.Count - 1; i <= loopTo; i++)
                {
                    // Only CKA_VALUE is requested, so index 0 holds the certificate's DER bytes.
                    var elCertificado = elLectorX509Store.GetAttributeValue(nuestrosCertificados[i], losAtributosDeBusqueda);

                    // Mono's X509Certificate2 can't Import into an existing instance; the bytes go to the constructor.
                    var elCertificadoX509 = new X509Certificate2(elCertificado[0].GetValueAsByteArray());

                    laListaDeCertificados.Add(elCertificadoX509);
                }
            }


            return laListaDeCertificados;
        }
	
	#region IDisposable Support
        /// <summary>
        /// Releases the PKCS#11 library. Lazy keeps handing out this same instance afterwards, so
        /// any later call through Instancia uses the disposed library.
        /// </summary>
        public void Dispose()
        {
            if (elInteropPKCS11 != null)
            {
                elInteropPKCS11.Dispose();
            }
        }
        #endregion
    }
}
