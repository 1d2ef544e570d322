/*
 * Routes each signing operation of the client through a single Consultante. Each call first checks
 * that the service is available, then builds a request object with Mapeador from its arguments and
 * forwards it to the matching Consultante method, returning that result unchanged. When the check
 * fails, nothing is sent and the caller gets a response built here with FueExitosa false, or null
 * for the size queries. A numeric type code picks the format: 1 for PDF, 2 for OOXML and 3 for
 * ODF. Most operations come in a plain and a token form that differ only in the mapper and
 * Consultante method used; CompleteLaFirmaConToken instead takes an error code and a request id
 * and has no format switch.
 */
using Evvelin.Firma.Fva.Cliente.UI.Comun.Opciones;
using Evvelin.Firma.Fva.Cliente.UI.Infraestructura.Servicio.FirmarDocumentos;

namespace Evvelin.Firma.Fva.Cliente.UI.FirmarDocumentos
{
    public class Coordinador
    {
        /// <summary>
        /// Created once per Coordinador in the constructor and never reassigned, so every
        /// operation, including each availability check, goes through this same instance.
        /// </summary>
        private Consultante elConsultante;

        public Coordinador()
        {
            this.elConsultante = new Consultante();
        }

        /// <summary>
        /// Runs before every Consultante operation in this class, so each public call makes one
        /// availability query plus the operation itself; a false result stops the call and returns
        /// the default response.
        /// </summary>
        private bool ValideSiElServicioSeEncuentraDisponible()
        {
            return elConsultante.ValideSiElServicioSeEncuentraDisponible();
        }

        /// <summary>
        /// Null means the availability check failed; otherwise the value is whatever the
        /// Consultante reports, so callers have to handle null separately from any numeric limit.
        /// </summary>
        public int? ObtengaElTamanoMaximoDelDocumento()
        {
            int? respuesta = null;

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaObtenerElParametro = Mapeador.MapeeLosDatosParaObtenerElParametro();
                respuesta = elConsultante.ObtengaElTamanoMaximoParaFirmarDocumentos(losDatosParaObtenerElParametro);
            }

            return respuesta;
        }


        /// <summary>
        /// Same flow as ObtengaElTamanoMaximoDelDocumento, but the parameter request comes from the
        /// token mapper and goes to the token Consultante method.
        /// </summary>
        public int? ObtengaElTamanoMaximoDelDocumentoConToken()
        {
            int? respuesta = null;

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaObtenerElParametro = Mapeador.MapeeLosDatosParaObtenerElParametroConToken();
                respuesta = elConsultante.ObtengaElTamanoMaximoParaFirmarDocumentosConToken(losDatosParaObtenerElParametro);
            }

            return respuesta;
        }


        /// <summary>
        /// laRutaDelArchivo is only handed to the mapper, not read here; with the service
        /// unavailable the path is never used and the caller gets FueExitosa false.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento ObtengaLaInformacionDelDocumento(
            string laRutaDelArchivo)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaValidar = Mapeador.MapeeLosDatosParaValidar(laRutaDelArchivo);
                respuesta = elConsultante.ObtengaLaInformacionDelDocumento(losDatosParaValidar);
            }

            return respuesta;
        }
        
        /// <summary>
        /// Token counterpart of ObtengaLaInformacionDelDocumento; it returns the same response
        /// type, including the same FueExitosa false fallback.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento ObtengaLaInformacionDelDocumentoConToken(
        string laRutaDelArchivo)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaDatosDelDocumento
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaValidar = Mapeador.MapeeLosDatosParaValidarConToken(laRutaDelArchivo);
                respuesta = elConsultante.ObtengaLaInformacionDelDocumentoConToken(losDatosParaValidar);
            }

            return respuesta;
        }

        /// <summary>
        /// Dispatches on elTipoDeFirma: 1 goes to the PDF path, the only one that receives laRazon,
        /// 2 to OOXML and 3 to ODF. For example, a call with type 2 and a reason text builds its
        /// request without that text.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirma(int elTipoDeFirma, string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil();
            switch (elTipoDeFirma)
            {
                case 1:
                   respuesta = SoliciteLaFirmaPDF(laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
                    break;
                case 2:
                    respuesta = SoliciteLaFirmaOOXML(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                    break;

                case 3:
                    respuesta = SoliciteLaFirmaODF(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                    break;
            }
            // For any code other than 1, 2 or 3 no helper runs and no availability check happens,
            // so this freshly constructed response comes back without the explicit FueExitosa =
            // false that the helpers set.
            return respuesta;
        }

        
        //Con token
         public FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaConToken(int elTipoDeFirma, string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            // Mirrors SoliciteLaFirma with the same 1/2/3 mapping; an unmatched code again returns
            // this fresh response untouched, with no availability check.
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken();
            switch (elTipoDeFirma)
            {
                case 1:
                   respuesta = SoliciteLaFirmaPDFConToken(laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
                    break;
                case 2:
                    respuesta = SoliciteLaFirmaOOXMLConToken(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                    break;

                case 3:
                    respuesta = SoliciteLaFirmaODFConToken(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                    break;
            }
            return respuesta;
        }
        

        /// <summary>
        /// Builds its request with the same MapeeLosDatosParaSolicitarLaFirma call as the OOXML
        /// path; the two differ only in the Consultante method that receives it.
        /// </summary>
        private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaODF(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitar = Mapeador.MapeeLosDatosParaSolicitarLaFirma(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaODF(losDatosParaSolicitar);
            }

            return respuesta;
        }

         /// <summary>
         /// Token counterpart of SoliciteLaFirmaODF; it shares
         /// MapeeLosDatosParaSolicitarLaFirmaConToken with SoliciteLaFirmaOOXMLConToken.
         /// </summary>
         private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaODFConToken(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitar = Mapeador.MapeeLosDatosParaSolicitarLaFirmaConToken(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaODFConToken(losDatosParaSolicitar);
            }

            return respuesta;
        }

        private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaOOXML(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitar = Mapeador.MapeeLosDatosParaSolicitarLaFirma(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaOOXML(losDatosParaSolicitar);
            }

            return respuesta;
        }

         private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaOOXMLConToken(string laRutaDelArchivo, int laExtensionDelArchivo, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitar = Mapeador.MapeeLosDatosParaSolicitarLaFirmaConToken(laRutaDelArchivo, laExtensionDelArchivo, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaOOXMLConToken(losDatosParaSolicitar);
            }

            return respuesta;
        }

        /// <summary>
        /// Uses a PDF-specific mapper because only this path carries the reason text; the file
        /// path, extension and name are passed on as in the other formats.
        /// </summary>
        private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil SoliciteLaFirmaPDF(string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovil
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitarPDF = Mapeador.MapeeLosDatosParaSolicitarLaFirmaPDF(laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaPDF(losDatosParaSolicitarPDF);
            }

            return respuesta;
        }


         private FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken SoliciteLaFirmaPDFConToken(string laRutaDelArchivo, int laExtensionDelArchivo, string laRazon, string elNombreDelDocumento)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlSolicitarIncluyendoMovilConToken
            {
                FueExitosa = false
            };
               
            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaSolicitarPDF = Mapeador.MapeeLosDatosParaSolicitarLaFirmaPDFConToken(laRutaDelArchivo, laExtensionDelArchivo, laRazon, elNombreDelDocumento);
                respuesta = elConsultante.SoliciteLaFirmaPDFConToken(losDatosParaSolicitarPDF);
            }

            return respuesta;
        }


         /// <summary>
         /// Uses the same 1/2/3 codes as SoliciteLaFirma, and the code alone decides which format's
         /// Consultante completion method receives losDatos; any other code returns the fresh
         /// response without a call.
         /// </summary>
         public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirma(int elTipoDeFirma, DatosParaCompletarFirma losDatos)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar();
            switch (elTipoDeFirma)
            {
                case 1:
                    respuesta = CompleteLaFirmaPDF(losDatos);
                    break;
                case 2:
                    respuesta = CompleteLaFirmaOOXML(losDatos);
                    break;

                case 3:
                    respuesta = CompleteLaFirmaODF(losDatos);
                    break;
            }
            return respuesta;
        }



        /// <summary>
        /// All three completion helpers map losDatos with the same
        /// MapeeLosDatosParaCompletarLaFirma call, so only the Consultante method differs between
        /// them.
        /// </summary>
        private FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaODF(DatosParaCompletarFirma losDatos)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaCompletar = Mapeador.MapeeLosDatosParaCompletarLaFirma(losDatos);
                respuesta = elConsultante.CompleteLaFirmaODF(losDatosParaCompletar);
            }

            return respuesta;
        }

        private FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaOOXML(DatosParaCompletarFirma losDatos)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaCompletar = Mapeador.MapeeLosDatosParaCompletarLaFirma(losDatos);
                respuesta = elConsultante.CompleteLaFirmaOOXML(losDatosParaCompletar);
            }

            return respuesta;
        }

        private FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar CompleteLaFirmaPDF(DatosParaCompletarFirma losDatos)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletarSinGuardar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaCompletar = Mapeador.MapeeLosDatosParaCompletarLaFirma(losDatos);
                respuesta = elConsultante.CompleteLaFirmaPDF(losDatosParaCompletar);
            }

            return respuesta;
        }

        /// <summary>
        /// Unlike CompleteLaFirma there is no format switch: only the error code and request id are
        /// mapped and sent, and the result is a RespuestaAlCompletar rather than the SinGuardar
        /// type.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar CompleteLaFirmaConToken(int elCodigoDeError, int elIdSolicitud)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlCompletar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaCompletar = Mapeador.MapeeLosDatosParaCompletarLaFirmaConToken(elCodigoDeError, elIdSolicitud);
                respuesta = elConsultante.CompleteLaFirmaConToken(losDatosParaCompletar);
            }

            return respuesta;
        }

        /// <summary>
        /// Looks a request up by its id alone; with the service unavailable the caller gets
        /// FueExitosa false and no query is sent.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar ConsulteSiLaSolicitudSeCompleto(int elIdSolicitud)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaConsultar = Mapeador.MapeeLosDatosParaConsultarSiSeCompleto(elIdSolicitud);
                respuesta = elConsultante.ConsulteSiLaSolicitudSeCompleto(losDatosParaConsultar);
            }

            return respuesta;
        }


        /// <summary>
        /// Token form of ConsulteSiLaSolicitudSeCompleto, differing only in the mapper and
        /// Consultante method used.
        /// </summary>
        public FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar ConsulteSiLaSolicitudSeCompletoConToken(int elIdSolicitud)
        {
            var respuesta = new FirmarDocumentos.RespuestaFirma.RespuestaAlConsultar
            {
                FueExitosa = false
            };

            if (ValideSiElServicioSeEncuentraDisponible())
            {
                var losDatosParaConsultar = Mapeador.MapeeLosDatosParaConsultarSiSeCompletoConToken(elIdSolicitud);
                respuesta = elConsultante.ConsulteSiLaSolicitudSeCompletoConToken(losDatosParaConsultar);
            }

            return respuesta;
        }
    }
}
