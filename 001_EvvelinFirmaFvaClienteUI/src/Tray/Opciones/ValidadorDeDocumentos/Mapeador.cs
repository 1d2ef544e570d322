/*
 * Builds the Windows Forms panels that show the result of validating a signed document: an error
 * panel, the document's data, a summary of the two guarantees, a grid with one row per signer, and
 * a detailed block for each signature. Every method is static and returns a freshly created panel,
 * so callers stack the panels themselves using the vertical position they pass in. The detail
 * builder stacks child panels by keeping a running Y offset and growing the parent's Height by
 * each child's Height. Shared state comes only from Sesion.Instancia, which supplies the text
 * colour and whether the screen-reader columns replace the icon columns.
 * AjusteDePanelDatosDeFirmantes reads the grid's preferred size, so it belongs after
 * CargueLosFirmantes has filled the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Evvelin.Firma.Fva.Cliente.UI.Comun;
using static Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion;
using Evvelin.Firma.Fva.Cliente.UI.My.Resources;

namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.ValidadorDeDocumentos
{
    using Firma = Evvelin.Firma.Fva.Cliente.UI.ValidadorDeDocumentos.RespuestaValidacion.Firma;

    /// <summary>
    /// Stateless mapper: each public method takes values from the validation response and returns a
    /// configured panel, with no fields kept between calls.
    /// </summary>
    public sealed class Mapeador
    {

        /// <summary>
        /// Wraps the given error text in a new PanelErrorAlValidar by setting its lblError label
        /// through a nested object initializer.
        /// </summary>
        public static PanelErrorAlValidar CargueElErrorAlValidar(string elErrorAlValidar)
        {

            var elPrepresentador = new PanelErrorAlValidar
            {
                lblError =
                {
                    Text = elErrorAlValidar
                }
            };

            return elPrepresentador;

        }

        /// <summary>
        /// Fills a PanelDatosDocumento with the document's name, format and size; the name goes
        /// into a rich text box so it can use a larger bold font than the two labels.
        /// </summary>
        public static PanelDatosDocumento CargueLosDeDatosDelDocumento(string elNombre, string elFormato,
            string elTamano)
        {

            var elPrepresentador = new PanelDatosDocumento();
            // Size 20 is measured in pixels because of GraphicsUnit.Pixel, not in points; the
            // final 0 is the GDI character set argument.
            var elFormatoDeNombreDelDocumento = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            // Alignment and font are set on the selection before AppendText, so the appended name
            // takes them on; setting them after the append would leave the name in the box's
            // default style.
            elPrepresentador.rtbNombreDocumento.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbNombreDocumento.SelectionFont = elFormatoDeNombreDelDocumento;
            elPrepresentador.rtbNombreDocumento.AppendText(elNombre);
            // ForeColor is applied to the whole box after the text is in, using the colour held by
            // the session singleton.
            elPrepresentador.rtbNombreDocumento.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.lblFormato.Text = elFormato;
            elPrepresentador.lblTamano.Text = elTamano;

            return elPrepresentador;

        }

        /// <summary>
        /// Same steps as CargueLosDeDatosDelDocumento on the panel variant that also has a warning
        /// icon and a warning label for the given message.
        /// </summary>
        public static PanelDatosDocumentoConAdvertencia CargueLosDeDatosDelDocumentoConAdvertencia(string elNombre,
            string elFormato, string elTamano, string elMensaje)
        {

            var elPrepresentador = new PanelDatosDocumentoConAdvertencia();
            var elFormatoDeNombreDelDocumento = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            elPrepresentador.rtbNombreDocumento.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbNombreDocumento.SelectionFont = elFormatoDeNombreDelDocumento;
            elPrepresentador.rtbNombreDocumento.AppendText(elNombre);
            elPrepresentador.rtbNombreDocumento.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.lblFormato.Text = elFormato;
            elPrepresentador.lblTamano.Text = elTamano;
            // The alert resource is scaled to 48x48 through AjusteElTamanoDelIconoGrande, the same
            // size the summary panel uses for its icons.
            elPrepresentador.pbxAdvertencia.Image = AjusteElTamanoDelIconoGrande(Resources.alert);
            elPrepresentador.lblAdvertencia.Text = elMensaje;

            return elPrepresentador;

        }

        /// <summary>
        /// Turns a boolean result into the text "Con éxito" or "Con error"; these strings are read
        /// by screen readers through AccessibleDescription and fill the accessibility columns of
        /// the signers grid.
        /// </summary>
        static string ObtengaElTextoSegunSiEsValido(bool esValido)
        {

            string elValorResultado;

            if (esValido)
            {

                elValorResultado = "Con éxito";

            }
            else
            {

                elValorResultado = "Con error";

            }

            return elValorResultado;

        }

        /// <summary>
        /// Builds the summary panel for the whole document: one large icon and one screen-reader
        /// text for each of the two guarantees, placed at the given Y with X fixed at 0.
        /// </summary>
        public static PanelResumen CargueElResumen(ResumenDelResultadoDeValidacion elResumen,
            int laUbicacionDelPanel)
        {

            // Icons and texts come from the same two booleans, so the success icon always pairs
            // with "Con éxito" and the error icon with "Con error".
            var elPrepresentador = new PanelResumen();
            var elResultadoDeGarantiaDeIntegridadYAutenticidad =
                ObtengaElIconoSegunSiEsValido(elResumen.GarantiaDeIntegridadYAutenticidad);
            var elResultadoDeGarantiaDeValidezEnElTiempo =
                ObtengaElIconoSegunSiEsValido(elResumen.GarantiaDeValidezEnElTiempo);
            var elResultadoSegunLectorDePantalla =
                ObtengaElTextoSegunSiEsValido(elResumen.GarantiaDeIntegridadYAutenticidad);
            var elResultadoDeLaVigenciaSegunLectorDePantalla =
                ObtengaElTextoSegunSiEsValido(elResumen.GarantiaDeValidezEnElTiempo);

            elPrepresentador.pbxGarantiaIntegridad.Image =
                AjusteElTamanoDelIconoGrande(elResultadoDeGarantiaDeIntegridadYAutenticidad);
            elPrepresentador.pbxGarantiaValidezEnElTiempo.Image =
                AjusteElTamanoDelIconoGrande(elResultadoDeGarantiaDeValidezEnElTiempo);
            // The visible label text is fixed; the result itself is shown only by the icon next to
            // it and by the AccessibleDescription set below.
            elPrepresentador.lblIntegridad.Text = "Garantía de integridad y autenticidad";
            elPrepresentador.lblValidezEnElTiempo.Text = "Garantía de validez en el tiempo";
            // AccessibleDescription carries the outcome for screen readers, because the icon alone
            // does not convey it.
            elPrepresentador.lblIntegridad.AccessibleDescription = elResultadoSegunLectorDePantalla;
            elPrepresentador.lblValidezEnElTiempo.AccessibleDescription =
                elResultadoDeLaVigenciaSegunLectorDePantalla;
            elPrepresentador.Location = new Point(0, laUbicacionDelPanel);

            // Attaches balloon tooltips that explain each guarantee; the "\r\n" pieces force line
            // breaks inside the balloon.
            MuestreElMensajeDeAyuda(elPrepresentador.lblIntegridad, "Garantía de integridad y autenticidad",
                "El documento no ha sido modificado después de " + "\r\n" +
                "ser firmado. Las firmas fueron realizadas con " + "\r\n" + "certificados" +
                " digitales de la jerarquía nacional");
            MuestreElMensajeDeAyuda(elPrepresentador.lblValidezEnElTiempo, "Garantía de validez en el tiempo",
                "El documento contiene todos los elementos que" + "\r\n" +
                "aseguran la validez de las firmas atravéz del" + "\r\n" + "del tiempo");

            return elPrepresentador;

        }

        /// <summary>
        /// Builds the signers panel at the given Y: one grid row per ResumenDeFirma, with the
        /// signer text, signing date, and either the two guarantee icons or their screen-reader
        /// texts.
        /// </summary>
        public static PanelFirmante CargueLosFirmantes(List<ResumenDeFirma> elResumenDeFirmas,
            int laUbicacionDelPanel)
        {

            // X is always 0 for this panel; only the vertical position comes from the caller.
            var elPrepresentador = new PanelFirmante { Location = new Point(0, laUbicacionDelPanel) };

            // The four visible column widths add up to 270+120+125+125 = 640 pixels, which fit in
            // the 650-pixel grid, which in turn sits inside the 660-pixel panel.
            elPrepresentador.PanelDatosDeFirmantes.Width = 660;
            elPrepresentador.ListaDeFirmantes.Width = 650;
            elPrepresentador.ListaDeFirmantes.Columns[0].Width = 270;
            elPrepresentador.ListaDeFirmantes.Columns[1].Width = 120;
            elPrepresentador.ListaDeFirmantes.Columns[2].Width = 125;
            elPrepresentador.ListaDeFirmantes.Columns[3].Width = 125;
            // Header text uses the RGB colour (39, 64, 99), the same colour given to every row
            // further down.
            elPrepresentador.ListaDeFirmantes.ColumnHeadersDefaultCellStyle.ForeColor =
                Color.FromArgb(39, 64, 99);

            // With an empty list no rows are added and the column visibility lines inside the loop
            // are not reached.
            foreach (var elResumenDeFirma in elResumenDeFirmas)
            {

                // The row values follow the grid's column order: signer, date, integrity icon,
                // validity icon, then the two accessibility texts. The icons are scaled to 24x24
                // before being placed in the cells.
                elPrepresentador.ListaDeFirmantes.Rows.Add(new object[]
                {
                    ObtengaElTextoDelFirmante(elResumenDeFirma),
                    ObtengaElTextoDeLaFechaDeFirma(elResumenDeFirma),
                    AjusteElTamanoDelIconoPequeno(
                        ObtengaElIconoSegunSiEsValido(elResumenDeFirma.GarantiaDeIntegridadYAutenticidad)),
                    AjusteElTamanoDelIconoPequeno(
                        ObtengaElIconoSegunSiEsValido(elResumenDeFirma.GarantiaDeValidezEnElTiempo)),
                    ObtengaElTextoSegunSiEsValido(elResumenDeFirma.GarantiaDeIntegridadYAutenticidad),
                    ObtengaElTextoSegunSiEsValido(elResumenDeFirma.GarantiaDeValidezEnElTiempo)
                });

                // When accessibility is on, the text columns are shown and the icon columns
                // hidden, and the reverse when it is off, so only one pair is visible at a time.
                var esElLectorDePantallaActivado = Sesion.Instancia.AccesibilidadActiva;
                elPrepresentador.ListaDeFirmantes
                    .Columns["GarantiaDeIntegridadYAutenticidad_Accesibilidad"].Visible =
                    esElLectorDePantallaActivado;
                elPrepresentador.ListaDeFirmantes
                    .Columns["GarantiaDeValidezEnElTiempo_Accesibilidad"].Visible = esElLectorDePantallaActivado;
                elPrepresentador.ListaDeFirmantes
                    .Columns["GarantiaDeIntegridadYAutenticidad"].Visible = !esElLectorDePantallaActivado;
                elPrepresentador.ListaDeFirmantes.Columns["GarantiaDeValidezEnElTiempo"].Visible =
                    !esElLectorDePantallaActivado;

            }

            // Runs after every row has been added so that each row, including its selected state,
            // uses the same text colour as the header.
            foreach (DataGridViewRow Fila in elPrepresentador.ListaDeFirmantes.Rows)
            {

                Fila.DefaultCellStyle.ForeColor = Color.FromArgb(39, 64, 99);
                Fila.DefaultCellStyle.SelectionForeColor = Color.FromArgb(39, 64, 99);

            }

            return elPrepresentador;

        }

        /// <summary>
        /// Resizes the signers panel to fit the grid's content while keeping the space the panel
        /// has around its inner data panel.
        /// </summary>
        public static void AjusteDePanelDatosDeFirmantes(PanelFirmante elPanelFirmante)
        {

            // PreferredSize.Height reflects the rows already added, which is why this runs after
            // CargueLosFirmantes has filled the grid.
            var laAltura = elPanelFirmante.ListaDeFirmantes.PreferredSize.Height;
            // The difference is computed before either height changes. Example: panel 300 and
            // inner panel 250 give 50; with a preferred grid height of 200 the panel becomes
            // 200+50-6 = 244 and the inner panel becomes 200-16 = 184.
            var laDiferenciaDeAltura = elPanelFirmante.Height - elPanelFirmante.PanelDatosDeFirmantes.Height;

            elPanelFirmante.Height = laAltura + laDiferenciaDeAltura - 6;
            elPanelFirmante.PanelDatosDeFirmantes.Height = laAltura - 16;

        }

        /// <summary>
        /// Creates a new ToolTip for the given control on each call and sets its title and text.
        /// </summary>
        public static void MuestreElMensajeDeAyuda(Control elElementoDePanel, string elTituloDeAyuda,
            string elTextoDeAyuda)
        {

            // Balloon style with fading and animation; the delays are in milliseconds, so the tip
            // appears after 1 s, stays for 5 s and reappears after 0.5 s. ShowAlways lets it show
            // even when the form is not the active window.
            var elTextoDeAyudaParaLaGarantiaDeIntegridadAyAutenticidad = new ToolTip
            {
                ToolTipTitle = elTituloDeAyuda,
                UseFading = true,
                UseAnimation = true,
                IsBalloon = true,
                ShowAlways = true,
                AutoPopDelay = 5000,
                InitialDelay = 1000,
                ReshowDelay = 500
            };



            elTextoDeAyudaParaLaGarantiaDeIntegridadAyAutenticidad.SetToolTip(elElementoDePanel, elTextoDeAyuda);

        }

        /// <summary>
        /// Builds the detailed results panel: for each signature, a numbered result panel, then, if
        /// no error occurred, the authorship (when known), the summary and the list of checks, all
        /// stacked downward inside one parent.
        /// </summary>
        public static PanelDetalleFirmaPrincipal CargueElDetalleDelResultadoDeLaFirma(List<Firma> lasFirmas,
            int laUbicacionDelPanel, DateTime laFechaActual)
        {

            // The caller's Y positions the parent; right after this the parameter is reused as the
            // running Y for the children inside the parent.
            var elPrepresentador = new PanelDetalleFirmaPrincipal {Location = new Point(0, laUbicacionDelPanel)};
            // Signatures are numbered from 1 in list order, and the number goes up for errored
            // signatures too, so numbering matches list position.
            var elNumeroDeFirma = 1;
            // Children start below whatever the parent already holds at its designer height.
            // Example: with a parent 40 high, the first result panel goes at Y 40 and, if it is 50
            // high, the next child goes at Y 90.
            laUbicacionDelPanel = elPrepresentador.Height;

            foreach (var laFirma in lasFirmas)
            {

                var elResultadoDeLaFirma =
                    CargueElResultadoDeLaFirma(laFirma, elNumeroDeFirma, laUbicacionDelPanel, laFechaActual);

                // Each added child moves the running Y and grows the parent by the same amount,
                // which keeps the next child directly below it and the parent tall enough to show
                // everything.
                laUbicacionDelPanel += elResultadoDeLaFirma.Height;
                elPrepresentador.Height += elResultadoDeLaFirma.Height;

                elPrepresentador.Controls.Add(elResultadoDeLaFirma);

                // When an error occurred, only the result panel is shown for that signature; the
                // authorship, summary and detail rely on data that this branch alone reads.
                if (!laFirma.OcurrioUnError)
                {

                    // The authorship panel is added only when the signer's identity was obtained,
                    // so the summary moves up when it is not.
                    if (laFirma.AutoriaDelFirmante.SeObtuvoAutoria)
                    {

                        var laAutoria = CargueLaAutoriaDeLaFirma(laFirma, laUbicacionDelPanel);

                        laUbicacionDelPanel += laAutoria.Height;
                        elPrepresentador.Height += laAutoria.Height;

                        elPrepresentador.Controls.Add(laAutoria);

                    }

                    var elResumenDeLaFirma = CargueElResumenDeLaFirma(laFirma, laUbicacionDelPanel);

                    laUbicacionDelPanel += elResumenDeLaFirma.Height;
                    elPrepresentador.Height += elResumenDeLaFirma.Height;

                    elPrepresentador.Controls.Add(elResumenDeLaFirma);

                    var elDetalleDeLaFirma = CargueElDetalleDeLaFirma(laFirma, laUbicacionDelPanel);

                    // The extra 3 pixels leave a gap between one signature's detail and the next
                    // signature's result panel.
                    laUbicacionDelPanel += elDetalleDeLaFirma.Height + 3;
                    elPrepresentador.Height += elDetalleDeLaFirma.Height + 3;

                    elPrepresentador.Controls.Add(elDetalleDeLaFirma);

                }

                elNumeroDeFirma += 1;

            }

            // Adds 6 pixels of bottom padding after the last signature.
            elPrepresentador.Height += 6;

            return elPrepresentador;

        }

        /// <summary>
        /// Builds the numbered heading for one signature: a 38x38 icon (success, alert on error, or
        /// error) and a sentence stating whether the signature is valid as of the given date.
        /// </summary>
        static PanelDetalleFirmaResultado CargueElResultadoDeLaFirma(Firma laFirma, int elNumeroDeFirma,
            int laUbicacionDelPanel, DateTime laFechaActual)
        {

            var elPrepresentador = new PanelDetalleFirmaResultado();
            var elIconoDelResultadoDeLaFirma =
                ObtengaElIconoSegunSiEsValido(laFirma.EsValida, laFirma.OcurrioUnError);
            var elFormatoDelResultadoDeLaFirma = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);

            // Gives headings such as "Firma Digital #1", "Firma Digital #2" in list order.
            elPrepresentador.lblNumeroFirma.Text = string.Format("Firma Digital #{0}", elNumeroDeFirma);
            elPrepresentador.pbxResultadoFirma.Image = AjusteElTamanoDelIconoMediano(elIconoDelResultadoDeLaFirma);
            elPrepresentador.rtbResultadoFirma.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbResultadoFirma.SelectionFont = elFormatoDelResultadoDeLaFirma;
            // The description text is appended after the bold 16-pixel font is selected, so the
            // whole sentence is bold.
            elPrepresentador.rtbResultadoFirma.AppendText(ObtengaLaDescripcionDelResultadoDeFirma(
                laFirma.EsValida, laFirma.OcurrioUnError, laFirma.DetalleDelError, laFechaActual));
            elPrepresentador.rtbResultadoFirma.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            // X is 6 for every child of the detail panel, which indents them from the parent's
            // left edge.
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Shows the signer's name and identification taken from the signature's authorship data,
        /// placed at the given Y.
        /// </summary>
        static PanelDetalleFirmaAutoria CargueLaAutoriaDeLaFirma(Firma laFirma, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaAutoria {Location = new Point(6, laUbicacionDelPanel)};

            elPrepresentador.lblTextoNombre.Text = laFirma.AutoriaDelFirmante.Nombre;
            elPrepresentador.lblTextoIdentificacion.Text = laFirma.AutoriaDelFirmante.Identificacion;

            return elPrepresentador;

        }

        /// <summary>
        /// Builds one signature's summary: small icons for both guarantees, plus text for the
        /// time-validity guarantee whose content depends on its numeric result.
        /// </summary>
        static PanelDetalleFirmaResumen CargueElResumenDeLaFirma(Firma laFirma, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaResumen();
            var elResultadoDeGarantiaDeIntegridadYAutenticidad =
                ObtengaElIconoSegunSiEsValido(laFirma.GarantiaDeIntegridadYAutenticidad);
            // Resultado goes through the int overload of the icon method: 2 gives success, 0 gives
            // error, any other value gives the alert icon.
            var elResultadoDeGarantiaDeValidezEnElTiempo =
                ObtengaElIconoSegunSiEsValido(laFirma.GarantiaDeValidezEnElTiempo.Resultado);
            var elFormatoDeLaGarantiaDeValidezEnElTiempo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elResultadoSegunLectorDePantalla =
                ObtengaElTextoSegunSiEsValido(laFirma.GarantiaDeIntegridadYAutenticidad);
            // For screen readers, any Resultado other than 0 counts as "Con éxito", so 1 reads as
            // success even though its icon is the alert.
            var elResultadoDeLaVigenciaSegunLectorDePantalla =
                ObtengaElTextoSegunSiEsValido(laFirma.GarantiaDeValidezEnElTiempo.Resultado != 0);

            elPrepresentador.pbxGarantiaIntegridad.Image =
                AjusteElTamanoDelIconoPequeno(elResultadoDeGarantiaDeIntegridadYAutenticidad);
            elPrepresentador.lblGarantiaIntegridad.Text = "Garantía de integridad y autenticidad";
            elPrepresentador.pbxGarantiaValidezEnElTiempo.Image =
                AjusteElTamanoDelIconoPequeno(elResultadoDeGarantiaDeValidezEnElTiempo);
            elPrepresentador.rtbGarantiaValidezEnElTiempo.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbGarantiaValidezEnElTiempo.SelectionFont = elFormatoDeLaGarantiaDeValidezEnElTiempo;
            // When Resultado is 1 the guarantee's own Mensaje is shown; in every other case the
            // fixed guarantee title is shown.
            elPrepresentador.rtbGarantiaValidezEnElTiempo.AppendText(
                ObtengaElTextoDeLaGarantiaDeValidezEnElTiempo(laFirma.GarantiaDeValidezEnElTiempo));
            elPrepresentador.rtbGarantiaValidezEnElTiempo.ForeColor =
                Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);
            // AccessibleDescription on the label and the rich text box carries the outcome, in
            // step with the icons set above.
            elPrepresentador.lblGarantiaIntegridad.AccessibleDescription =
                elResultadoSegunLectorDePantalla;
            elPrepresentador.rtbGarantiaValidezEnElTiempo.AccessibleDescription =
                elResultadoDeLaVigenciaSegunLectorDePantalla;

            return elPrepresentador;

        }

        /// <summary>
        /// Stacks one row per validation check that has SeEvalua set, in a fixed order: trust
        /// chain, integrity, validity period, certificate type, revocation, official signing date.
        /// </summary>
        static PanelDetalleFirmaDetalle CargueElDetalleDeLaFirma(Firma laFirma, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalle { Location = new Point(6, laUbicacionDelPanel) };

            // As in the parent builder, the parameter is reset to this panel's own height so the
            // check rows are placed in its local coordinates below its header.
            laUbicacionDelPanel = elPrepresentador.Height;

            // Each skipped check leaves no gap: the running Y moves only when a row is added.
            if (laFirma.Detalle.JerarquiaDeConfianza.SeEvalua)
            {

                var elDetalleDeValidacionDeLaJerarquia =
                    CargueElDetalleDeValidacionDeLaJerarquia(laFirma.Detalle.JerarquiaDeConfianza,
                        laUbicacionDelPanel);

                laUbicacionDelPanel += elDetalleDeValidacionDeLaJerarquia.Height;
                elPrepresentador.Height += elDetalleDeValidacionDeLaJerarquia.Height;

                elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaJerarquia);

            }

            if (laFirma.Detalle.Integridad.SeEvalua)
            {

                var elDetalleDeValidacionDeLaIntegridad =
                    CargueElDetalleDeValidacionDeLaIntegridad(laFirma.Detalle.Integridad, laUbicacionDelPanel);

                laUbicacionDelPanel += elDetalleDeValidacionDeLaIntegridad.Height;
                elPrepresentador.Height += elDetalleDeValidacionDeLaIntegridad.Height;

                elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaIntegridad);

            }

            if (laFirma.Detalle.Vigencia.SeEvalua)
            {

                var elDetalleDeValidacionDeLaVigencia =
                    CargueElDetalleDeValidacionDeLaVigencia(laFirma.Detalle.Vigencia, laUbicacionDelPanel);

                laUbicacionDelPanel += elDetalleDeValidacionDeLaVigencia.Height;
                elPrepresentador.Height += elDetalleDeValidacionDeLaVigencia.Height;

                elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaVigencia);

            }

            if (laFirma.Detalle.TipoDeCertificado.SeEvalua)
            {

                var elDetalleDeValidacionDelTipoCertificado =
                    CargueElDetalleDeValidacionDelTipoCertificado(laFirma.Detalle.TipoDeCertificado,
                        laUbicacionDelPanel);

                laUbicacionDelPanel += elDetalleDeValidacionDelTipoCertificado.Height;
                elPrepresentador.Height += elDetalleDeValidacionDelTipoCertificado.Height;

                elPrepresentador.Controls.Add(elDetalleDeValidacionDelTipoCertificado);

            }

            if (laFirma.Detalle.Revocacion.SeEvalua)
            {

                var elDetalleDeValidacionDeLaRevocacion =
                    CargueElDetalleDeValidacionDeLaRevocacion(laFirma.Detalle.Revocacion, laUbicacionDelPanel);

                laUbicacionDelPanel += elDetalleDeValidacionDeLaRevocacion.Height;
                elPrepresentador.Height += elDetalleDeValidacionDeLaRevocacion.Height;

                elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaRevocacion);

            }

            // The official-date row is the last one, so neither of its branches advances the
            // running Y; only the panel's height grows.
            if (laFirma.Detalle.FechaOficialDeLaFirma.SeEvalua)
            {

                // A non-zero EstadoRespuesta picks the taller variant that also shows the
                // timestamp date; 0 picks the plain row.
                if (TieneFechaOficialDeLaFirma(laFirma.Detalle.FechaOficialDeLaFirma.EstadoRespuesta != 0))
                {

                    var elDetalleDeValidacionDeLaFechaOficialConEstampa =
                        CargueElDetalleDeValidacionDeLaFechaOficialConEstampa(
                            laFirma.Detalle.FechaOficialDeLaFirma, laUbicacionDelPanel);

                    elPrepresentador.Height += elDetalleDeValidacionDeLaFechaOficialConEstampa.Height;

                    elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaFechaOficialConEstampa);

                }
                else
                {

                    var elDetalleDeValidacionDeLaFechaOficial =
                        CargueElDetalleDeValidacionDeLaFechaOficial(laFirma.Detalle.FechaOficialDeLaFirma,
                            laUbicacionDelPanel);

                    elPrepresentador.Height += elDetalleDeValidacionDeLaFechaOficial.Height;

                    elPrepresentador.Controls.Add(elDetalleDeValidacionDeLaFechaOficial);

                }


            }

            // Adds 6 pixels of bottom padding below the last check row.
            elPrepresentador.Height += 6;

            return elPrepresentador;

        }

        /// <summary>
        /// Each check row uses the same pattern: an icon from the int overload (2 success, 0 error,
        /// otherwise alert) and a bold title followed by the response text in regular weight.
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDeLaJerarquia(
            JerarquiaDeConfianza laJerarquiaDeConfianza, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laJerarquiaDeConfianza.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            // The font is switched between the two appends so the title is bold and the message
            // regular within the same rich text box.
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Jerarquía de confianza: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(laJerarquiaDeConfianza.Respuesta);
            // The colour is set after both appends so it covers the title and the message.
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Integrity check row; same layout and icon rule as the trust-chain row, with the title
        /// "Integridad: ".
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDeLaIntegridad(Integridad laIntegridad,
            int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laIntegridad.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Integridad: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(laIntegridad.Respuesta);
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Validity-period check row; same layout and icon rule, with the title "Vigencia: ".
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDeLaVigencia(Vigencia laVigencia,
            int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laVigencia.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Vigencia: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(laVigencia.Respuesta);
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Certificate-type check row; same layout and icon rule, with the title "Tipo de
        /// certificado: ".
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDelTipoCertificado(
            TipoDeCertificado elTipoDeCertificado, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(elTipoDeCertificado.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Tipo de certificado: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(elTipoDeCertificado.Respuesta);
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Revocation check row; same layout and icon rule, with the title "Revocación: ".
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDeLaRevocacion(
            Revocacion laRevocacion, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laRevocacion.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Revocación: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(laRevocacion.Respuesta);
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Official-date row used when EstadoRespuesta is 0, so its icon is always the error one.
        /// </summary>
        static PanelDetalleFirmaDetalleValidacion CargueElDetalleDeValidacionDeLaFechaOficial(
            FechaOficialDeLaFirma laFechaOficialDeLaFirma, int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacion();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laFechaOficialDeLaFirma.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Fecha oficial de la firma: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            elPrepresentador.rtbTextoValidacion.AppendText(laFechaOficialDeLaFirma.Respuesta);
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Official-date row used when EstadoRespuesta is non-zero; it adds an indented bullet line
        /// with the timestamp date on a second line.
        /// </summary>
        static PanelDetalleFirmaDetalleValidacionConEstampa
            CargueElDetalleDeValidacionDeLaFechaOficialConEstampa(FechaOficialDeLaFirma laFechaOficialDeLaFirma,
                int laUbicacionDelPanel)
        {

            var elPrepresentador = new PanelDetalleFirmaDetalleValidacionConEstampa();
            var elResultadoDelaValidacion = ObtengaElIconoSegunSiEsValido(laFechaOficialDeLaFirma.EstadoRespuesta);
            var elFormatoDelTitulo = new Font("Arial", 16, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            var elFormatoDelMensaje = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel, 0);

            elPrepresentador.pbxResultadoValidacion.Image = AjusteElTamanoDelIconoPequeno(elResultadoDelaValidacion);
            elPrepresentador.rtbTextoValidacion.SelectionAlignment = HorizontalAlignment.Left;
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("Fecha oficial de la firma: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            // The trailing "\r\n" ends the first line so the bullet line starts on its own line.
            elPrepresentador.rtbTextoValidacion.AppendText(laFechaOficialDeLaFirma.Respuesta + "\r\n");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelTitulo;
            elPrepresentador.rtbTextoValidacion.AppendText("    • Fecha de la estampa de tiempo: ");
            elPrepresentador.rtbTextoValidacion.SelectionFont = elFormatoDelMensaje;
            // The timestamp date is formatted by Calculos.CalculeLaFechaFormateada, the same
            // formatter used for the signing date in the signers grid.
            elPrepresentador.rtbTextoValidacion.AppendText(
                Calculos.CalculeLaFechaFormateada(laFechaOficialDeLaFirma.FechaDeLaEstamaDeTiempo));
            elPrepresentador.rtbTextoValidacion.ForeColor = Sesion.Instancia.ColorPrimerPlano;
            elPrepresentador.Location = new Point(6, laUbicacionDelPanel);

            return elPrepresentador;

        }

        /// <summary>
        /// Chooses the heading sentence for a signature: valid, error detail, or not valid, each
        /// ending with "hoy" and the formatted current date.
        /// </summary>
        static string ObtengaLaDescripcionDelResultadoDeFirma(bool esValidaLaFirma, bool siOcurrioUnError,
            string elDetalleDelError, DateTime laFechaActual)
        {

            var LaFechaDeLaIValidez = Calculos.CalculeLaFechaFormateada(laFechaActual);
            string elResultadoDeLaDescripciond;

            // Validity is checked first, so a signature marked valid gets the valid sentence even
            // if an error flag is also set.
            if (esValidaLaFirma)
            {

                elResultadoDeLaDescripciond = string.Format("La firma es válida hoy {0}", LaFechaDeLaIValidez);

            }
            else
            {

                if (siOcurrioUnError)
                {

                    // Drops the last character of the error detail before adding " hoy" and the
                    // date. Example: "No se pudo validar." becomes "No se pudo validar hoy"
                    // followed by the date.
                    elResultadoDeLaDescripciond =
                        elDetalleDelError.Substring(0, elDetalleDelError.Length - 1) +
                        string.Format(" hoy {0}", LaFechaDeLaIValidez);

                }
                else
                {

                    elResultadoDeLaDescripciond = string.Format("La firma no es válida hoy {0}",
                        LaFechaDeLaIValidez);

                }

            }

            return elResultadoDeLaDescripciond;

        }

        /// <summary>
        /// Returns its argument unchanged; the caller passes EstadoRespuesta != 0, and the result
        /// picks between the two official-date rows.
        /// </summary>
        static bool TieneFechaOficialDeLaFirma(bool esValidaLaFecha)
        {

            var elValorResultado = esValidaLaFecha;

            return elValorResultado;

        }


        //Estos Metodos aplican para las firmas de los documentos

        static string ObtengaElTextoDelFirmante(ResumenDeFirma elResumenDeFirma)
        {

            // Builds the first grid cell: the signer alone, or the signer plus a second line with
            // the identification type's description and the number.
            string elValorResultado;

            // Only an identification different from string.Empty adds the second line; with an
            // empty one, the cell shows just the signer.
            if (elResumenDeFirma.Identificacion != string.Empty)
            {

                // The numeric type is cast to the TipoDeIdentificacion enum so Descripciones can
                // return its readable name.
                var elTipoDeIdentificacion =
                    Descripciones.ObtengaLaDescripcionDelTipoDeIdentificacion((TipoDeIdentificacion) elResumenDeFirma
                        .TipoIdentificacion);

                // Example: signer "Ana Soto", type description "Cédula" and number "1-0000-0000"
                // give "Ana Soto", a line break, then "Cédula: 1-0000-0000".
                elValorResultado = string.Format("{0}{1}{2}: {3}", elResumenDeFirma.Firmante, "\r\n",
                    elTipoDeIdentificacion, elResumenDeFirma.Identificacion);

            }
            else
            {

                elValorResultado = elResumenDeFirma.Firmante;

            }

            return elValorResultado;

        }

        /// <summary>
        /// Returns the formatted timestamp date when the summary has one, otherwise the text "Sin
        /// fecha".
        /// </summary>
        static string ObtengaElTextoDeLaFechaDeFirma(ResumenDeFirma elResumenDeFirma)
        {

            string elValorResultado;

            if (elResumenDeFirma.TieneFechaEstampaDeTiempo)
            {

                elValorResultado = Calculos.CalculeLaFechaFormateada(elResumenDeFirma.FechaEstampaDeTiempo);

            }
            else
            {

                elValorResultado = "Sin fecha";

            }

            return elValorResultado;

        }

        /// <summary>
        /// Shows the guarantee's own message only when Resultado is 1, the value that also gets the
        /// alert icon; for 0, 2 or any other value it shows the fixed title.
        /// </summary>
        static string ObtengaElTextoDeLaGarantiaDeValidezEnElTiempo(
            GarantiaDeValidezEnElTiempo laGarantiaDeValidezEnElTiempo)
        {

            string elValorResultado;

            if (laGarantiaDeValidezEnElTiempo.Resultado == 1)
            {

                elValorResultado = laGarantiaDeValidezEnElTiempo.Mensaje;

            }
            else
            {

                elValorResultado = "Garantía de validez en el tiempo";

            }

            return elValorResultado;

        }

        /// <summary>
        /// Three-way icon for a signature heading: valid gives success, not valid with an error
        /// gives alert, not valid without an error gives error.
        /// </summary>
        static Bitmap ObtengaElIconoSegunSiEsValido(bool esValido, bool siOcurrioUnError)
        {

            Bitmap elIconoSegunSiEsValido;


            if (esValido)
            {

                elIconoSegunSiEsValido = Resources.exito;

            }
            else
            {

                if (siOcurrioUnError)
                {

                    elIconoSegunSiEsValido = Resources.alert;

                }
                else
                {

                    elIconoSegunSiEsValido = Resources._error;

                }

            }

            return elIconoSegunSiEsValido;

        }

        /// <summary>
        /// Two-way icon for boolean guarantees: success when true, error when false; this overload
        /// never returns the alert icon.
        /// </summary>
        static Bitmap ObtengaElIconoSegunSiEsValido(bool esValido)
        {

            Bitmap elIconoSegunSiEsValido;

            if (esValido)
            {

                elIconoSegunSiEsValido = Resources.exito;

            }
            else
            {

                elIconoSegunSiEsValido = Resources._error;

            }

            return elIconoSegunSiEsValido;

        }

        /// <summary>
        /// Icon for numeric check states: 2 gives success, 0 gives error, and every other value,
        /// including negatives, gives alert.
        /// </summary>
        static Bitmap ObtengaElIconoSegunSiEsValido(int elResultado)
        {

            Bitmap elIconoSegunSiEsValido;

            if (elResultado == 2)
            {

                elIconoSegunSiEsValido = Resources.exito;

            }
            else
            {

                if (elResultado == 0)
                {

                    elIconoSegunSiEsValido = Resources._error;

                }
                else
                {

                    elIconoSegunSiEsValido = Resources.alert;

                }

            }

            return elIconoSegunSiEsValido;

        }

        /// <summary>
        /// Each resize helper returns a new Bitmap scaled to a fixed square: 48 here, 38 for the
        /// medium size and 24 for the small size, and leaves the source image as it is.
        /// </summary>
        static Image AjusteElTamanoDelIconoGrande(Image elIcono)
        {

            var elTamanoDelIcono = new Size(48, 48);

            return new Bitmap(elIcono, elTamanoDelIcono);

        }

        static Image AjusteElTamanoDelIconoMediano(Image elIcono)
        {

            var elTamanoDelIcono = new Size(38, 38);

            return new Bitmap(elIcono, elTamanoDelIcono);

        }

        static Image AjusteElTamanoDelIconoPequeno(Image elIcono)
        {

            var elTamanoDelIcono = new Size(24, 24);

            return new Bitmap(elIcono, elTamanoDelIcono);

        }

    }

}
