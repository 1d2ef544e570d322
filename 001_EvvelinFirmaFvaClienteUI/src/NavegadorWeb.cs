/*
 * Opens fixed web addresses with the system's default handler. Each public method passes a
 * constant address to the one private helper.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
namespace Evvelin.Firma.Fva.Cliente.UI
{
	[StandardModule]
	
	
	public sealed class NavegadorWeb
	{
		public static void IngreseALaPaginaDeVerificacion()
		{
			IngreseAlaPagina("https://www.portal-verificacion.example/verificacion/Verificacion.aspx?auth=1");
		}

		public static void IngreseALaPaginaDeSoporte()
		{
			IngreseAlaPagina("https://www.centro-soporte.example/");
		}

		public static void IngreseALaPaginaDeAyudaEnLinea()
		{
			IngreseAlaPagina("https://ayudaenlinea.example/ucontent/e3c3843e3abf47a1be84cce8b455b98e_es-ES/course/html/course.htm");
		}

		private static void IngreseAlaPagina(string laPaginaWeb)
		{
			try
			{
				// Any exception from starting the process is caught and written to the client
				// trace along with the address, so the caller never sees it.
				Process.Start(laPaginaWeb);
			}
			catch (Exception salvedad)
			{
				Evvelin.Firma.Fva.Cliente.UI.Configuracion.SeguimientoDelCliente.Escriba(string.Format("Ocurrió un error ingresando a la página {0}.", laPaginaWeb), salvedad.ToString());
			}
		}
	}
}
