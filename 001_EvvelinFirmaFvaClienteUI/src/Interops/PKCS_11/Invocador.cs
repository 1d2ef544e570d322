using System;
using System.Collections.Generic;
using System.Linq;
using Net.Pkcs11Interop.HighLevelAPI;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Microsoft.VisualBasic.CompilerServices;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;

namespace Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11
{
    public class Invocador : IDisposable
    {
        IPkcs11Library elInterop;

        readonly Pkcs11InteropFactories lasFabricas = new Pkcs11InteropFactories();

        public static Invocador Instancia { get { return laInstancia.Value; } }

        #region DESCARTABLE
        bool disposed = false;

        /// <summary>
        /// Constructor de la clase
        /// </summary>
        private Invocador()
        {
            try
            {
                string laRutaAlPkcs11 = CargadorDePkcs11Dll.Instancia.ObtengaLaRutaDelDriver();
                this.elInterop = lasFabricas.Pkcs11LibraryFactory.LoadPkcs11Library(lasFabricas, laRutaAlPkcs11, AppType.MultiThreaded, InitType.WithoutFunctionList);
            }
            catch (Exception e)
            {
                // Every loading failure, including one while resolving the driver path, surfaces
                // as ProblemasAlCargarPkcs11Exception with the cause as inner exception.
                throw new ProblemasAlCargarPkcs11Exception("Ocurrió un error al cargar la librería de pkcs11", e);
            }
        }

        /// <summary>
        /// Método público para llamar la implementación de la interfaz IDisposable
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Implementación de la interfaz IDisposable
        /// </summary>
        /// <param name="disposing">Indica si el objeto se está destruyendo</param>
        protected virtual void Dispose(bool disposing)
        {
            // Both Dispose(true) and the finalizer come here, and the flag makes a second call do
            // nothing.
            if (!this.disposed)
            {
                if (disposing)
                {
                    //Aquí se limpian los objetos referencias
                }
                this.disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// The factory runs once even when several threads read Instancia at the same time. In this
        /// mode Lazy also caches an exception thrown by the constructor, so after a failed driver
        /// load every later read of Instancia rethrows the same ProblemasAlCargarPkcs11Exception.
        /// </summary>
        private static readonly Lazy<Invocador> laInstancia = new Lazy<Invocador>(
               () => new Invocador(),
               System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// método para llamar el destructor de la clase
        /// </summary>
        ~Invocador()
        {
            Dispose(false);
        }

        /// <summary>
        /// Método usado para reiniciar el interop de la clase Pkcs11.
        /// </summary>
        public void ReinicieElInterop()
        {
            try
            {
                // The path is resolved before the current interop is disposed, so a failure
                // finding the driver leaves the current instance untouched.
                string laRutaAlPkcs11 = CargadorDePkcs11Dll.Instancia.ObtengaLaRutaDelDriver();
                this.elInterop.Dispose();
                this.elInterop = lasFabricas.Pkcs11LibraryFactory.LoadPkcs11Library(lasFabricas, laRutaAlPkcs11, AppType.MultiThreaded, InitType.WithoutFunctionList);
            }
            catch (Exception e)
            {
                throw new ProblemasAlCargarPkcs11Exception("Ocurrió un error al cargar la librería de pkcs11", e);
            }
        }

        /// <summary>
        /// Método que permite obtener una lista de lectores conectados con solo algunos repesentantes del lector (id y descripcion).
        /// Específico para el monitoreo de lectores conectados.
        /// </summary>
        /// <returns></returns>
        internal List<IdentificadorUnicoLector> ObtengaLosLectoresConectadosParaMonitoreoDeLectores()
        {
            List<IdentificadorUnicoLector> loLectoresConectados = new List<IdentificadorUnicoLector>();
            try
            {
                List<ISlot> laListaDeLosSlots = this.ObtengaLosSlots(false, this.elInterop);
                foreach (ISlot elSlot in laListaDeLosSlots)
                {
                    //por ahora descripcion e id son tomadas solamente del idDelLector
                    string idDelLector = elSlot.GetSlotInfo().SlotDescription;
                    // Both id and description are the SlotDescription, so two readers with the
                    // same description look identical to the monitor.
                    IdentificadorUnicoLector loLector = new IdentificadorUnicoLector(idDelLector, idDelLector);
                    loLectoresConectados.Add(loLector);
                }
            }
            catch (Exception e)
            {
                // Any failure while listing slots or reading slot info is reported as
                // SinLectoresException. The original text goes into the message, not into the
                // inner exception.
                throw new SinLectoresException("No se encontraron lectores conectados. " + e.ToString());
            }
            return loLectoresConectados;
        }

        /// <summary>
        /// Método que permite obtener la cantidad de los lectores conectados y enumerados que tengan tarjeta o no
        /// </summary>
        /// <returns></returns>
        internal int ObtengaLaCantidadDeLectoresConectados()
        {
            int cantidad;
            try
            {
                cantidad = this.ObtengaLosSlots(false, this.elInterop).Count;
            }
            catch (Exception e)
            {
                throw new SinLectoresException("No se encontraron lectores conectados. " + e.ToString());
            }
            return cantidad;
        }

        /// <summary>
        /// Método que permite obtener una lista de los lectores que están conectados que pueden leer tarjeta y con tarjeta a leer
        /// </summary>
        /// <returns></returns>
        public List<ISlot> ListeLosLectoresConTarjeta()
        {
            List<ISlot> loLectoresConectados;
            try
            {
                loLectoresConectados = this.ObtengaLosSlots(true, this.elInterop);
            }
            catch (Exception e)
            {
                throw new SinLectoresException("No se encontraron lectores conectados. " + e.ToString());
            }
            return loLectoresConectados;
        }

        /// <summary>
        /// Método que permite obtener una lista de los lectores que están conectados y no tienen una tarjeta
        /// </summary>
        /// <returns></returns>
        internal List<string> ListeLosLectoresSinTarjeta()
        {
            List<string> loLectoresConectados = new List<string>();
            // Listing errors propagate. An error reading one slot's info ends the loop and returns
            // the readers collected so far.
            List<ISlot> laListaDeLosSlots = this.ObtengaLosSlots(false, this.elInterop);
            try
            {
                foreach (ISlot elSlot in laListaDeLosSlots)
                {
                    if (!elSlot.GetSlotInfo().SlotFlags.TokenPresent)
                    {
                        string idDelLector = elSlot.GetSlotInfo().SlotDescription;
                        loLectoresConectados.Add(idDelLector);
                    }
                }
            }
            catch
            {
                // no podemos hacer nada. esta tarjeta tiene alguna anomalia.
            }
            return loLectoresConectados;
        }

        /// <summary>
        /// Método que permite obtener los certificados del slot indicado
        /// </summary>
        /// <param name="elSlot"></param>
        /// <returns></returns>
        public List<Certificado> ObtengaLosCertificados(ISlot elSlot)
        {
            List<Certificado> loCertificados = new List<Certificado>();
            try
            {
                // This is a read-only session without login, so only objects readable without a
                // PIN are found.
                using (ISession elSesion = elSlot.OpenSession(SessionType.ReadOnly))
                {
                    List<IObjectHandle> laListaDeLoscertificados = this.BusqueTodosLosCertificadosEnLaTarjeta(elSesion);
                    // The first certificate that cannot be read ends the collection. The
                    // certificates read before it are still returned.
                    try
                    {
                        foreach (IObjectHandle laReferenciaAlcertificado in laListaDeLoscertificados)
                        {
                            Certificado elCertificado = this.ObtengaElCertificado(laReferenciaAlcertificado, elSesion);
                            loCertificados.Add(elCertificado);
                        }
                    }
                    catch { /* si en la tarjeta hay algún certificado que crei que estaba ok, pero no está ok, corte la recolección de certificados*/ }
                }
            }
            catch (Exception e)
            {
                // Errors opening the session or finding certificates are only logged. This method
                // never throws and may return an empty list.
                SeguimientoDelCliente.Escriba("Error al buscar el certificado: " + e.Message, e.ToString());
            }
            return loCertificados;
        }

        /// <summary>
        /// Método que crea un certificado a partir de una referencia al Objeto y una sesión con el slot en el cual está la tarjeta
        /// </summary>
        /// <param name="laReferencia"></param>
        /// <param name="laSesion"></param>
        /// <returns></returns>
        private Certificado ObtengaElCertificado(IObjectHandle laReferencia, ISession laSesion)
        {
            List<CKA> lolistaDeAtributosAConsultar = new List<CKA>()
            {
                CKA.CKA_VALUE
            };
            //Se procede a consultar el atributo del certificado
            List<IObjectAttribute> lolistaDeAtributosDelCertificado = laSesion.GetAttributeValue(laReferencia, lolistaDeAtributosAConsultar);

            int cantidadDeAtributosEncontrados = lolistaDeAtributosDelCertificado.Count;
            // Only CKA_VALUE was asked for, so exactly one attribute is expected. Any other count
            // is treated as an unreadable certificate.
            if (cantidadDeAtributosEncontrados != 1)
            {
                throw new Exception("La cantidad de atributos encontrados en el objeto es incorrecta. " + $"Cantidad encontrada = {cantidadDeAtributosEncontrados}.");
            }

            // The CKA_VALUE bytes are the encoded certificate. Bytes that X509Certificate2 cannot
            // parse throw out to the caller's loop.
            X509Certificate2 x509 = CreeCertificadoX509(lolistaDeAtributosDelCertificado[0].GetValueAsByteArray());

            return new Certificado()
            {
                X509Certificado = x509
            };
        }

        /// <summary>
        /// Método para buscar un slot dado el id del lector
        /// </summary>
        /// <param name="idDelLector"></param>
        /// <returns></returns>
        public ISlot ObtengaElSlotPorId(string idDelLector, bool conTarjeta)
        {
            // The slot list is read outside the try, so an error listing slots reaches the caller
            // as is rather than as a null result.
            List<ISlot> loLectoresConectados = this.ObtengaLosSlots(conTarjeta, this.elInterop);
            ISlot slotEncontrado = null;
            try
            {
                foreach (ISlot elSlot in loLectoresConectados)
                {
                    // Readers are matched by their SlotDescription text. The loop does not stop at
                    // a match, so with duplicated descriptions the last slot wins. The result is
                    // null when nothing matches or when reading slot info fails.
                    if (elSlot.GetSlotInfo().SlotDescription == idDelLector)
                    {
                        slotEncontrado = elSlot;
                    }
                }
            }
            catch { /*No se puede procesar*/}
            return slotEncontrado;
        }

        /// <summary>
        /// Método que retorna una lista de los slots disponibles
        /// </summary>
        /// <param name="SoloConTarjeta">si es verdadero sólo obtiene los que tengan tarjeta</param>
        private List<ISlot> ObtengaLosSlots(bool SoloConTarjeta, IPkcs11Library elInterop)
        {
            return elInterop.GetSlotList(SoloConTarjeta ? SlotsType.WithTokenPresent : SlotsType.WithOrWithoutTokenPresent);
        }

        /// <summary>
        /// Método que busca todos los certificados que hay en la tarjeta. retorna referencias a los certificados encontrados
        /// </summary>
        /// <param name="laSesion"></param>
        /// <returns></returns>
        private List<IObjectHandle> BusqueTodosLosCertificadosEnLaTarjeta(ISession laSesion)
        {
            List<IObjectAttribute> lolistaDeAtributosAConsultar = new List<IObjectAttribute>()
            {
                laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE)
            };
            // The template holds only CKA_CLASS = CKO_CERTIFICATE, so keys and data objects are
            // left out.
            return laSesion.FindAllObjects(lolistaDeAtributosAConsultar);
        }

        /// <summary>
        /// Método que busca todos los objetos que hay en la tarjeta según la sesión que se reciba. retorna referencias a los objetos encontrados
        /// </summary>
        /// <param name="laSesion"></param>
        /// <returns></returns>
        public List<IObjectHandle> BusqueTodosLosObjetosDeLaTarjeta(ISession laSesion)
        {
            List<IObjectAttribute> lolistaDeAtributosAConsultar = new List<IObjectAttribute>()
            {
                //NO se pone parametros en el GetAttr con el motivo de obtener todos los objetos de la tarjeta
            };
            // An empty template matches every object the session can see, and that set depends on
            // whether the session is logged in.
            return laSesion.FindAllObjects(lolistaDeAtributosAConsultar);
        }

        /// <summary>
        /// Dado un binario de un certificado este método retorna un objeto certificado de X509
        /// </summary>
        /// <param name="elBinarioDelCertificado"></param>
        /// <returns></returns>
        private static X509Certificate2 CreeCertificadoX509(byte[] elBinarioDelCertificado)
        {
            return new X509Certificate2(elBinarioDelCertificado);
        }

        /// <summary>
        /// Método que busca los certificados inválidos y los borra de la tarjeta
        /// </summary>
        /// <param name="elPinDeUsuario"></param>
        public ResultadoAlBorrarLosCertificados BorreLosCertificadosNoValidosDeLaTarjeta(String elPinDeUsuario)
        {
            ISlot elLectorConTarjeta = null;
            ResultadoAlBorrarLosCertificados resultado;
            try
            {
                // obtenemos el id del lector donde se va a borrar los certificados
                string idDelLector = Sesion.Instancia.IdDelDelLectorParaBorrarCertificados;
                elLectorConTarjeta = this.ObtengaElSlotPorId(idDelLector, true);
                if (elLectorConTarjeta == null)
                    throw new Exception("No se encontró la tarjeta a la cual se le iban a borrar los certificados");

                // This is a read-write session because DestroyObject needs one. The other methods
                // open read-only sessions because they only read.
                using (ISession laSesion = elLectorConTarjeta.OpenSession(SessionType.ReadWrite))
                {
                    // Logging in as the user makes private objects, such as private keys, visible
                    // to FindAllObjects, so they can be matched or destroyed.
                    // HayObjetosNoValidosEnLaTarjeta does not log in and sees only public objects.
                    laSesion.Login(CKU.CKU_USER, elPinDeUsuario);
                    List<byte[]> losCertificadosEliminados = this.BusqueLosObjetosNoValidosYProcedaABorrarlos(laSesion);
                    laSesion.Logout();
                    resultado = new ResultadoAlBorrarLosCertificados()
                    {
                        CodigoDeError = CodigoDeError.SinErrores,
                        FueExitoso = true,
                        CertificadosBorrados = losCertificadosEliminados
                    };
                }
            }
            catch (Exception e)
            {
                // PIN errors are told apart by searching the exception text for the PKCS#11 return
                // value name. This depends on that name appearing in the exception's string.
                if (e.ToString().Contains("CKR_PIN_INCORRECT"))
                {
                    // CKR_PIN_INCORRECT comes from Login, which runs after the slot lookup
                    // succeeded, so elLectorConTarjeta is set here.
                    int? intentosRestantes = new Firmador.Tarjetas().ObtengaLosIntentosRestantesDePin(elLectorConTarjeta, this.elInterop);
                    resultado = new ResultadoAlBorrarLosCertificados()
                    {
                        FueExitoso = false,
                        CodigoDeError = CodigoDeError.PinIncorrecto,
                        CantidadDeIntentosRestantes = intentosRestantes
                    };
                }
                else if (e.ToString().Contains("CKR_PIN_LOCKED"))
                {
                    // RegistreBloqueoDePin catches and logs its own failures, so a PinBloqueado
                    // result is still returned.
                    this.RegistreBloqueoDePin(e, elLectorConTarjeta, this.elInterop);
                    resultado = new ResultadoAlBorrarLosCertificados()
                    {
                        FueExitoso = false,
                        CodigoDeError = CodigoDeError.PinBloqueado,
                    };
                }
                else
                {
                    Evvelin.Firma.Fva.Cliente.UI.Configuracion.SeguimientoDelCliente.Escriba("Ocurrió un error al intentar borrar los certificados: ", e.ToString());
                    resultado = new ResultadoAlBorrarLosCertificados()
                    {
                        FueExitoso = false,
                        CodigoDeError = CodigoDeError.NoControlada
                    };
                }
            }
            return resultado;
        }

        /// <summary>
        /// Método que procesa la excepción para verificar si tiene que ver con bloqueo de pin e intenta registrar cuántos intentos quedan
        /// </summary>
        /// <param name="laExcepcion"></param>
        /// <param name="elLectorConTarjeta"></param>
        /// <param name="elInteropPKCS11"></param>
        public void RegistreBloqueoDePin(Exception laExcepcion, ISlot elLectorConTarjeta, IPkcs11Library elInteropPKCS11)
        {
            SeguimientoDelCliente.Escriba("Se registra un error de pin bloqueado excepción: ", laExcepcion.ToString());
            // This has its own try so that failing to read the attempt count is logged instead of
            // replacing the locked-PIN handling.
            try
            {
                int? intentosRestantes = new Firmador.Tarjetas().ObtengaLosIntentosRestantesDePin(elLectorConTarjeta, elInteropPKCS11);
                SeguimientoDelCliente.Escriba($"Se procede a escribir la cantidad de intentos de pin restantes: {intentosRestantes}: ", laExcepcion.ToString());
            }
            catch (Exception loExcepcion)
            {
                SeguimientoDelCliente.Escriba("Ocurrió un error al intentar escribir la cantidad de intentos de pin restantes por bloqueo de pin", loExcepcion.ToString());
            }
        }

        /// <summary>
        /// Método que busca y obtiene todos los binarios de los objetos de la llave privada y pública de un certificado
        /// </summary>
        /// <param name="elCertificado"></param>
        private List<IObjectHandle> ObtengaLosObjectHandleDeLasLlavesDelCertificado(X509Certificate2 elCertificado, ISession laSesion)
        {
            // The key objects are found by RSA modulus and public exponent, so the search returns
            // every object on the card that carries the same pair. A certificate without an RSA
            // key throws here, and the caller's catch then skips that certificate.
            System.Security.Cryptography.RSAParameters miKey = ((System.Security.Cryptography.RSACryptoServiceProvider)elCertificado.PublicKey.Key).ExportParameters(false);
            List<IObjectAttribute> lolistaDeAtributosAConsultar = new List<IObjectAttribute>()
            {
                laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_MODULUS, miKey.Modulus),
                laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_PUBLIC_EXPONENT, miKey.Exponent)
            };
            return laSesion.FindAllObjects(lolistaDeAtributosAConsultar);
        }

        /// <summary>
        /// Determina si un slot contiene objetos no válidos (y que por lo tanto hay que borrar)
        /// </summary>
        /// <param name="elSlot">slot del token que se quiere verificar</param>
        /// <returns></returns>
        public bool HayObjetosNoValidosEnLaTarjeta(ISlot elSlot)
        {
            // This runs read-only and without login. It returns true as soon as one visible object
            // is neither a trusted certificate nor a key found for one. Nothing is deleted here.
            bool hayObjetosNoValidosEnLaTarjeta = false;
            List<IObjectHandle> losObjetosValidos = new List<IObjectHandle>();
            List<IObjectHandle> losObjetosDeLaTarjeta;
            using (ISession laSesion = elSlot.OpenSession(SessionType.ReadOnly))
            {
                List<IObjectHandle> laListaDeLoscertificados = this.BusqueTodosLosCertificadosEnLaTarjeta(laSesion);
                Controladores.Tarjetas controladorDeTarjetas = new Controladores.Tarjetas();
                // An exception while reading a certificate or its keys skips only that certificate;
                // the ones after it are still checked.
                foreach (IObjectHandle referenciaAlcertificado in laListaDeLoscertificados)
                {
                    try
                    {
                        Certificado elcertificado = this.ObtengaElCertificado(referenciaAlcertificado, laSesion);
                        if (controladorDeTarjetas.ElCertificadoEsDeConfianza(elcertificado.X509Certificado))
                        {
                            List<IObjectHandle> lasReferenciasALasLlaves = this.ObtengaLosObjectHandleDeLasLlavesDelCertificado(elcertificado.X509Certificado, laSesion);
                            losObjetosValidos.AddRange(lasReferenciasALasLlaves);
                            losObjetosValidos.Add(referenciaAlcertificado);
                        }
                    }
                    catch
                    {
                    }
                }
                // All objects are listed while the session is still open. The comparison below
                // uses only the ObjectId numbers, so it can run after the session is closed.
                losObjetosDeLaTarjeta = this.BusqueTodosLosObjetosDeLaTarjeta(laSesion);
            }
            try
            {
                foreach (IObjectHandle objetoDeLaTarjeta in losObjetosDeLaTarjeta)
                {
                    if (!this.EstaContenidoElObjetoEnLosObjetosValidos(losObjetosValidos, objetoDeLaTarjeta))
                    {
                        hayObjetosNoValidosEnLaTarjeta = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return hayObjetosNoValidosEnLaTarjeta;
        }

        /// <summary>
        /// Método que busca los objetos no válidos de la tarjeta y de proceda a eliminarlos
        /// </summary>
        /// <param name="laSesion"></param>
        public List<byte[]> BusqueLosObjetosNoValidosYProcedaABorrarlos(ISession laSesion)
        {
            /* este método borra los certificados inválidos (y las llaves asociadas) de la tarjeta */

            List<byte[]> elBinarioDelCertificadoEliminado = new List<byte[]>();
            List<IObjectHandle> laListaDeLoscertificados = this.BusqueTodosLosCertificadosEnLaTarjeta(laSesion);
            Controladores.Tarjetas controladorDeTarjetas = new Controladores.Tarjetas();
            List<IObjectHandle> losObjetosValidos = new List<IObjectHandle>();
            // An exception while reading a certificate or its keys skips only that certificate;
            // the ones after it still enter losObjetosValidos or elBinarioDelCertificadoEliminado.
            foreach (IObjectHandle referenciaAlcertificado in laListaDeLoscertificados)
            {
                try
                {
                    Certificado elcertificado = this.ObtengaElCertificado(referenciaAlcertificado, laSesion);
                    if (controladorDeTarjetas.ElCertificadoEsDeConfianza(elcertificado.X509Certificado))
                    {
                        List<IObjectHandle> lasReferenciasALasLlaves = this.ObtengaLosObjectHandleDeLasLlavesDelCertificado(elcertificado.X509Certificado, laSesion);
                        losObjetosValidos.AddRange(lasReferenciasALasLlaves);
                        losObjetosValidos.Add(referenciaAlcertificado);
                    }
                    else
                    {
                        // The raw DER bytes are saved before the deletion pass, so the caller
                        // receives every untrusted certificate found. Each one is logged by
                        // subject.
                        elBinarioDelCertificadoEliminado.Add(elcertificado.X509Certificado.RawData);
                        Evvelin.Firma.Fva.Cliente.UI.Configuracion.SeguimientoDelCliente.Escriba("Se va a borrar un certificado no válido. " + $"Subject: {elcertificado.X509Certificado.Subject}", "");
                    }
                }
                catch
                {
                }
            }
            // Deletion works by whitelist. Every object in this listing whose ObjectId is not in
            // losObjetosValidos is destroyed, whether it is an untrusted certificate, one of its
            // keys or an unrelated object. The valid set therefore has to be filled before this
            // pass runs.
            List<IObjectHandle> losObjetosDeLaTarjeta = this.BusqueTodosLosObjetosDeLaTarjeta(laSesion);
            // A failing DestroyObject ends the pass, and the objects after it in the listing stay
            // on the card.
            try
            {
                foreach (IObjectHandle objetoDeLaTarjeta in losObjetosDeLaTarjeta)
                {
                    if (!this.EstaContenidoElObjetoEnLosObjetosValidos(losObjetosValidos, objetoDeLaTarjeta))
                    {
                        laSesion.DestroyObject(objetoDeLaTarjeta);
                        Evvelin.Firma.Fva.Cliente.UI.Configuracion.SeguimientoDelCliente.Escriba("Se eliminó el objeto con id:  " + Conversions.ToString(objetoDeLaTarjeta.ObjectId), "");
                    }
                }
            }
            catch
            {
            }
            return elBinarioDelCertificadoEliminado;
        }

        /// <summary>
        /// Determina si el objeto objetoAComparar está contenido dentro del listado elListadoDeObjetos
        /// </summary>
        /// <param name="elListadoDeObjetos"></param>
        /// <param name="elObjetoAComparar"></param>
        /// <returns></returns>
        private bool EstaContenidoElObjetoEnLosObjetosValidos(List<IObjectHandle> elListadoDeObjetos, IObjectHandle elObjetoAComparar)
        {
            bool objetoACompararEstaContenidoEnObjetosDeConfianza = false;
            try
            {
                foreach (IObjectHandle objeto in elListadoDeObjetos)
                {
                    // Handles from separate FindAllObjects calls are matched by their ObjectId
                    // number.
                    if (objeto.ObjectId == elObjetoAComparar.ObjectId)
                    {
                        objetoACompararEstaContenidoEnObjetosDeConfianza = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return objetoACompararEstaContenidoEnObjetosDeConfianza;
        }

        /// <summary>
        /// Método que se usa para verificar desde el monitor si existe al menos una tarjeta conectada que no se reconoce.
        /// </summary>
        internal bool ExisteUnaTarjetaNoReconocida()
        {
            // Listing errors propagate. A GetSlotInfo failure ends the loop and returns false
            // unless an unrecognized card was already found.
            List<ISlot> loLectoresConectados = this.ObtengaLosSlots(false, this.elInterop);
            bool existeUnaTarjetaNoReconocida = false;
            try
            {
                foreach (ISlot elSlot in loLectoresConectados)
                {
                    // Only slots with a card are probed. A card counts as unrecognized when
                    // GetTokenInfo throws for it, and the first such card ends the search.
                    if (elSlot.GetSlotInfo().SlotFlags.TokenPresent)
                    {
                        try
                        {
                            // si GetTokenInfo se ejecuta sin problemas es mejro no dejarlo desprotegido aquí en un try y de una vez romper el bucle y retorna falso
                            elSlot.GetTokenInfo();
                        }
                        catch (Exception)
                        {
                            existeUnaTarjetaNoReconocida = true;
                        }
                    }
                    if (existeUnaTarjetaNoReconocida)
                        break;
                }
            }
            catch
            {
                // no podemos hacer nada. esta tarjeta tiene alguna anomalia.
            }
            return existeUnaTarjetaNoReconocida;
        }
    }
}
