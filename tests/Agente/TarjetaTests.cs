/*
 * Runs FirmadorDigital and Invocador against the PKCS#11 token labelled EVVELIN. One test signs a
 * hash and verifies the signature with the certificate's public key, and another checks that a
 * wrong PIN is refused. Two tests add a foreign object to the token and let Invocador remove what
 * is not the subscriber's, expecting six objects afterwards. Sesion.Instancia is shared state: the
 * tests set its signing certificate or the reader description that the cleanup looks up.
 * SesionQueListaPrimero wraps a real session so that searches return a chosen object first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Cryptography;
using Evvelin.Firma.Fva.Cliente.UI;
using Evvelin.Firma.Fva.Cliente.UI.Interops.PKCS_11;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;
using Xunit;

namespace Tests.Agente
{
    /// <summary>
    /// On the software card made by stubs/tarjeta/crear-tarjeta.sh (token EVVELIN, PIN 1234).
    /// </summary>
    public class TarjetaTests
    {

        /// <summary>
        /// xUnit creates a new instance for each fact, so the card configuration is in place before
        /// every test.
        /// </summary>
        public TarjetaTests()
        {
            Suplentes.UseLaTarjeta();
        }


        [Fact]
        public void FirmaElHashConLaLlaveDelCertificadoDeFirma()
        {
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");
            byte[] elHash = SHA256.Create().ComputeHash(new byte[] { 1, 2, 3 });

            var laRespuesta = new FirmadorDigital().FirmeElHashSinSolicitarElPin(Convert.ToBase64String(elHash), "1234");

            // CKM_SHA256_RSA_PKCS: the card hashes what it is given, so the signature is over the hash's bytes.
            var laLlave = (RSA)Sesion.Instancia.CertificadoDeFirma.PublicKey.Key;
            Assert.True(laLlave.VerifyData(elHash, laRespuesta.HashFirmado, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        [Fact]
        public void RechazaUnPinIncorrecto()
        {
            Sesion.Instancia.CertificadoDeFirma = Suplentes.Certificado("firma");

            // A wrong PIN comes back as a response with no signature and the PinIncorrecto code,
            // not as an exception.
            var laRespuesta = new FirmadorDigital().FirmeElHashSinSolicitarElPin(Convert.ToBase64String(new byte[32]), "9999");

            Assert.Null(laRespuesta.HashFirmado);
            Assert.Equal(Evvelin.Firma.Fva.Cliente.UI.Comun.CodigoDeError.PinIncorrecto, laRespuesta.CodigoDeError);
        }

        [Fact]
        public void LimpiaLaTarjetaYDejaLosObjetosDelSuscriptor()
        {
            // Single throws unless exactly one reader has the token. PKCS#11 pads token labels
            // with blanks, hence Trim.
            ISlot laTarjeta = Invocador.Instancia.ListeLosLectoresConTarjeta().Single(s => s.GetTokenInfo().Label.Trim() == "EVVELIN");
            using (ISession laSesion = laTarjeta.OpenSession(SessionType.ReadWrite))
            {
                laSesion.Login(CKU.CKU_USER, "1234");
                // A public data object stored on the token itself (CKA_TOKEN true), so it persists
                // beyond this session for the cleanup to find.
                laSesion.CreateObject(new[] {
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_DATA),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_TOKEN, true),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_PRIVATE, false),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_LABEL, "AJENO"),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_VALUE, new byte[] { 7 }) }.ToList());
                laSesion.Logout();
            }
            // Precondition: the added object must make the card count as having invalid objects,
            // otherwise the removal below proves nothing.
            Assert.True(Invocador.Instancia.HayObjetosNoValidosEnLaTarjeta(laTarjeta));
            // The cleanup finds its reader by this slot description, not by the ISlot passed
            // elsewhere.
            Sesion.Instancia.IdDelDelLectorParaBorrarCertificados = laTarjeta.GetSlotInfo().SlotDescription;

            // The wrong PIN is tried first. It reports PinIncorrecto, and the call with the right
            // PIN then does the removal.
            Assert.Equal(CodigoDeError.PinIncorrecto, Invocador.Instancia.BorreLosCertificadosNoValidosDeLaTarjeta("9999").CodigoDeError);
            var elResultado = Invocador.Instancia.BorreLosCertificadosNoValidosDeLaTarjeta("1234");

            Assert.True(elResultado.FueExitoso);
            Assert.False(Invocador.Instancia.HayObjetosNoValidosEnLaTarjeta(laTarjeta));
            using (ISession laSesion = laTarjeta.OpenSession(SessionType.ReadOnly))
            {
                laSesion.Login(CKU.CKU_USER, "1234");
                // After the cleanup, the subscriber's six objects are left, the same count the
                // other cleanup test expects.
                Assert.Equal(6, Invocador.Instancia.BusqueTodosLosObjetosDeLaTarjeta(laSesion).Count);
                laSesion.Logout();
            }
            var losCertificados = Invocador.Instancia.ObtengaLosCertificados(laTarjeta).Select(c => c.X509Certificado.Thumbprint);
            // Both sides are sorted by thumbprint, so the order in which the card returns
            // certificates does not matter. Only the authentication and signing certificates may
            // remain.
            Assert.Equal(new[] { Suplentes.Certificado("autenticacion").Thumbprint, Suplentes.Certificado("firma").Thumbprint }.OrderBy(t => t), losCertificados.OrderBy(t => t));
        }

        [Fact]
        public void UnCertificadoIlegibleAntesDeLosDelSuscriptorNoHaceBorrarLosDeConfianza()
        {
            ISlot laTarjeta = Invocador.Instancia.ListeLosLectoresConTarjeta().Single(s => s.GetTokenInfo().Label.Trim() == "EVVELIN");
            using (ISession laSesion = laTarjeta.OpenSession(SessionType.ReadWrite))
            {
                laSesion.Login(CKU.CKU_USER, "1234");
                // An X.509 certificate object whose value cannot be read as a certificate, stored
                // on the token.
                IObjectHandle elIlegible = laSesion.CreateObject(new[] {
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CERTIFICATE_TYPE, CKC.CKC_X_509),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_TOKEN, true),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_SUBJECT, new byte[] { 0x30, 0 }),
                    laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_VALUE, new byte[] { 1, 2, 3 }) }.ToList());

                // The card lists the unreadable certificate first.
                Invocador.Instancia.BusqueLosObjetosNoValidosYProcedaABorrarlos((ISession)new SesionQueListaPrimero(laSesion, elIlegible).GetTransparentProxy());

                // The same six objects remain as after the other cleanup test, so only the
                // unreadable object went.
                Assert.Equal(6, Invocador.Instancia.BusqueTodosLosObjetosDeLaTarjeta(laSesion).Count);
                laSesion.Logout();
            }
        }

        /// <summary>The card's session, its searches answering with one object first.</summary>
        class SesionQueListaPrimero : RealProxy
        {
            /// <summary>
            /// The real session, to which every call is forwarded.
            /// </summary>
            readonly ISession laSesion;
            /// <summary>
            /// The object that every returned handle list puts first.
            /// </summary>
            readonly IObjectHandle elPrimero;
            public SesionQueListaPrimero(ISession laSesion, IObjectHandle elPrimero) : base(typeof(ISession)) { this.laSesion = laSesion; this.elPrimero = elPrimero; }
            public override IMessage Invoke(IMessage elMensaje)
            {
                var laLlamada = (IMethodCallMessage)elMensaje;
                // MethodBase is the ISession method, and invoking it on the real session
                // dispatches to its implementation with the caller's arguments.
                object elResultado = laLlamada.MethodBase.Invoke(laSesion, laLlamada.Args);
                // The key is false only for the chosen object, and false sorts before true.
                // OrderBy is stable, so the rest keep their order. For example, [A, B, X] with X
                // chosen gives keys true, true, false and the result [X, A, B].
                if (elResultado is List<IObjectHandle> losObjetos) elResultado = losObjetos.OrderBy(o => o.ObjectId != elPrimero.ObjectId).ToList();
                // Wraps the result as the proxy's return value, with no out arguments.
                return new ReturnMessage(elResultado, null, 0, laLlamada.LogicalCallContext, laLlamada);
            }
        }
    }
}
