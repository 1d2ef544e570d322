/*
 * Static helpers that show modal message dialogs. Each one creates a new form, fills in the text,
 * window caption and accessible description, then blocks in ShowDialog until the user closes it.
 * The variants differ in which form they use and whether a title label is set.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	public sealed class ComunicadorDeMensajes
	{
		
			public static void ComuniqueMensajeDeInformacion(string elMensaje)
			{
				
						InformacionDeNotificacion laVentana = new InformacionDeNotificacion();
						laVentana.rtbTexto.Text = elMensaje;
						// With no title argument, the caption is fixed and the title label keeps
						// the form's own default.
						laVentana.Text = "Agente GAUDI - Información";
						// Setting AccessibleDescription to the message lets assistive technology
						// read out the dialog's text.
						laVentana.AccessibleDescription = elMensaje;
						laVentana.ShowDialog();
			}

			public static void ComuniqueMensajeDeInformacion(string elMensaje, string elTitulo)
			{
				     
						 InformacionDeNotificacion laVentana = new InformacionDeNotificacion();
						 laVentana.lblAyudaTitulo.Text = elTitulo;
						 laVentana.rtbTexto.Text = elMensaje;
						 laVentana.Text = "Agente GAUDI - " + elTitulo;
						 laVentana.AccessibleDescription = elMensaje;
						 laVentana.ShowDialog();
				
			}
		
			public static void ComuniqueMensajeDeInformacionConSoporte(string elMensaje, string elTitulo)
			{
				      
						// Same steps as the titled overload, using the form variant with support
						// information.
						InformacionDeNotificacionConSoporte laVentana = new InformacionDeNotificacionConSoporte();
						laVentana.lblAyudaTitulo.Text = elTitulo;
						laVentana.rtbTexto.Text = elMensaje;
						laVentana.Text = "Agente GAUDI - " + elTitulo;
						laVentana.AccessibleDescription = elMensaje;
						laVentana.ShowDialog();
		
			}
		
			public static void ComuniqueMensajeDeInformacionConSoporteGrande(string elMensaje, string elTitulo)
			{
				 
							// Same steps again, using the larger support form for longer texts.
							InformacionDeNotificacionConSoporteGrande laVentana = new InformacionDeNotificacionConSoporteGrande();
							laVentana.lblAyudaTitulo.Text = elTitulo;
							laVentana.rtbTexto.Text = elMensaje;
							laVentana.Text = "Agente GAUDI - " + elTitulo;
							laVentana.AccessibleDescription = elMensaje;
							laVentana.ShowDialog();
	   
			}
		
			public static void ComuniqueElMensajeDeError(string elMensaje, string elTitulo)
			{
					InformacionDeNotificacion la_ventana = new InformacionDeNotificacion();
					// Appending to a freshly created box has the same effect as setting the text.
					// The title label is not filled here; the title goes only into the caption.
					la_ventana.rtbTexto.AppendText(elMensaje);		
					 
					la_ventana.Text = "Agente GAUDI - " + elTitulo;
					la_ventana.AccessibleDescription=elMensaje;  
					la_ventana.ShowDialog();
			}

			public static void ComuniqueElMensajeDeErrorConSoporte(string elMensaje, string elTitulo)
			{
					// MensajeConSoporte receives the message and title through its constructor and
					// fills its own controls.
					var mensaje_con_soporte = new MensajeConSoporte(elMensaje, elTitulo);
					mensaje_con_soporte.ShowDialog();
		}
		}
}
