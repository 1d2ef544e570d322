/*
 * Finds the signing private key inside a session where the user is already logged in (Firmador
 * logs in first). ObtengaLabelDeLaLlavePrivada expects exactly two certificates on the card and
 * reads their bytes and labels. It returns the label of the first certificate whose
 * certificate-policies extension names the signing OID, and ObtenerLlavePrivadaXLabel then looks
 * up the private key object with that same label. The pairing rests on the card giving a
 * certificate and its private key the same CKA_LABEL. Each search is tried twice before failing,
 * and each failure is thrown as a plain Exception with a Spanish message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Net.Pkcs11Interop.Common;
using Net.Pkcs11Interop.HighLevelAPI;

namespace Evvelin.Firma.Fva.Cliente.UI.Firmador
{
    public class ObtenedorDeLLaves
    {


        /// <summary>
        /// Dotted OID looked for in the policies extension, set in the constructor;
        /// elNombreDelOidDeFirma is the friendly name also accepted when the extension is formatted
        /// as text.
        /// </summary>
        private string elOidDeFirma;
        private const string elNombreDelOidDeFirma = "OIDCertPersonaFisicaFirma";

        /// <summary>
        /// Certificate-policies extension OID, used as the key into X509Certificate2.Extensions.
        /// </summary>
        private const string elOidDeLaDirectivaDeCertificados = "2.5.29.32";

        /// <summary>
        /// A search loop breaks once its failure counter exceeds this, so with 1 each search runs
        /// twice: i becomes 1 and 1 &gt; 1 is false, so it retries; i becomes 2, so it stops.
        /// </summary>
        private const int laCantidadDeIntentos = 1;

        /// <summary>
        /// Definición de los Oids
        /// </summary>
        public ObtenedorDeLLaves()
        {
            elOidDeFirma = "2.16.188.1.1.1.1.2";
        }

        /// <summary>
        /// Dado un label y la sesión, devuelve la llave privada
        /// </summary>
        public IObjectHandle ObtenerLlavePrivadaXLabel(string label, ISession laSesion)
        {
            // Filter: private key objects whose CKA_LABEL equals label. One handle is fetched per
            // attempt, so if several keys share the label, the first one returned is used.
            var elFiltro = new List<IObjectAttribute>();

            elFiltro.Add(laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_PRIVATE_KEY));
            elFiltro.Add(laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_LABEL, label));

            bool init = false;

            var laRespuesta = new List<IObjectHandle>();

            int i = 0;

            while (true)
            {
                // Each attempt is a full Init, Find, Final cycle, because PKCS#11 allows only one
                // active object search per session.
                laSesion.FindObjectsInit(elFiltro);
                laRespuesta = laSesion.FindObjects(1);
                laSesion.FindObjectsFinal();

                if (laRespuesta.Count == 1)
                {
                    init = true;
                    break;
                }
                ++i;


                if (i > laCantidadDeIntentos)
                    break;
            }

            // Thrown after both attempts fail; its message contains "llave privada", which
            // Firmador maps to NoHayLlavePrivada.
            if (!init)
                throw new Exception("No se pudo obtener la llave privada para firmar el certificado.");

            return laRespuesta[0];
        }

        /// <summary>
        /// Obtiene todos los certificados que se encuentran en la tarjeta.
        /// </summary>
        /// <param name="laSesion"></param>
        private List<IObjectHandle> BuscarCertificadosEnLaTarjeta(ref ISession laSesion)
        {
            // Succeeds only when the card returns exactly two certificate objects. Up to three are
            // fetched so that an extra one is noticed: a card with one or with three certificates
            // fails both attempts and throws.
            var elFiltro = new List<IObjectAttribute>();

            elFiltro.Add(laSesion.Factories.ObjectAttributeFactory.Create(CKA.CKA_CLASS, CKO.CKO_CERTIFICATE));

            var laRespuesta = new List<IObjectHandle>();


            bool init = false;
            int i = 0;

            while (true)
            {
                laSesion.FindObjectsInit(elFiltro);
                laRespuesta = laSesion.FindObjects(3);
                laSesion.FindObjectsFinal();

                if (laRespuesta.Count == 2)
                {
                    init = true;
                    break;
                }

                ++i;

                if (i > laCantidadDeIntentos)
                    break;
            }

            if (!init)
                throw new Exception("La cantidad de objetos de certificados en la tarjeta es incorrecta.");
            return laRespuesta;
        }

        /// <summary>
        /// Según el certificado obtiene el label del mismo
        /// </summary>
        public string ObtengaLabelDeLaLlavePrivada(ref ISession laSesion)
        {
            // BuscarCertificadosEnLaTarjeta returns exactly two handles or throws, so indexes 0
            // and 1 below always exist.
            var lResult = BuscarCertificadosEnLaTarjeta(ref laSesion);


            var lAttrList = new List<CKA>();

            lAttrList.Add(CKA.CKA_VALUE);
            lAttrList.Add(CKA.CKA_LABEL);

            // Value and label are asked for together; getting back anything other than two
            // attributes is treated as an unreadable object.
            var lAttribs = laSesion.GetAttributeValue(lResult[0], lAttrList);

            if ((lAttribs.Count != 2))
            {
                throw new Exception("La cantidad de atributos encontrados en el objeto 0 es incorrecta.");
            }
                     

            byte[] cert0Binary = lAttribs[0].GetValueAsByteArray();
            string label0 = lAttribs[1].GetValueAsString();


            lAttribs = laSesion.GetAttributeValue(lResult[1], lAttrList);

            if ((lAttribs.Count != 2))
            {
                throw new Exception("La cantidad de atributos encontrados en el objeto 1 es incorrecta.");

            }

            byte[] cert1Binary = lAttribs[0].GetValueAsByteArray();
            string label1 = lAttribs[1].GetValueAsString();

            string labelDeLaLlavePrivada = "";



            // If both certificates carry the signing OID, the first one's label wins. If neither
            // does, the label stays empty and the exception below is thrown; an empty label on the
            // signing certificate is rejected the same way.
            if (ElCertificadoEsDeFirma(cert0Binary))
            {
                labelDeLaLlavePrivada = label0;
            }
            else if (ElCertificadoEsDeFirma(cert1Binary))
            {
                labelDeLaLlavePrivada = label1;
            }

            if (string.IsNullOrEmpty(labelDeLaLlavePrivada))
            {
                throw new Exception("No se encontro la llave privada para firmar.");
            }

            return labelDeLaLlavePrivada;
        }

        /// <summary>
        /// Revisa si es un certificado de firma.
        /// </summary>
        /// <param name="certificadoBinario"></param>
        private bool ElCertificadoEsDeFirma(byte[] certificadoBinario)
        {
            // Parses the DER bytes; malformed bytes make the constructor throw, and that exception
            // reaches Firmador's catch.
            var elCertificado = new X509Certificate2(certificadoBinario);

            // Indexing Extensions by OID string yields null when the certificate has no policies
            // extension, which TieneElOidDeFirma reports as false.
            var lExtension = elCertificado.Extensions[elOidDeLaDirectivaDeCertificados];

            return TieneElOidDeFirma(lExtension);
        }

        /// <summary>
        /// Verifica si la extensioón indicada tiene el oid de firma
        /// </summary>
        /// <param name="laExtension"></param>
        private bool TieneElOidDeFirma(X509Extension laExtension)
        {
            // Any of three matches counts: the dotted OID or its friendly name in the formatted
            // text, or the OID's DER encoding (tag, length and value, from CryptoConfig.EncodeOID)
            // inside the raw bytes, compared as dash-separated hex.
            bool encuentraElOid = false;
            if (laExtension != null)
            {
                var asnData = new AsnEncodedData(laExtension.Oid, laExtension.RawData);

                // Compares against the formatted text of the extension (Windows gives the OID or its
                // friendly name). Mono formats this extension as hex, so the OID's DER encoding is
                // also looked for in the extension's bytes.
                string s = asnData.Format(false);
                if (s.Contains(elOidDeFirma) || s.Contains(elNombreDelOidDeFirma)
                    || BitConverter.ToString(laExtension.RawData).Contains(BitConverter.ToString(CryptoConfig.EncodeOID(elOidDeFirma))))
                    encuentraElOid = true;
            }

            return encuentraElOid;
        }

    }
}
