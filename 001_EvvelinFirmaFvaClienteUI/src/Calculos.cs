/*
 * Converts a byte count to megabytes rounded to two decimals. It turns that value into a display
 * string, in KB below 1 MB and in MB otherwise. It also formats timestamps with the es-CR culture
 * and custom AM/PM markers.
 */
using System;
using System.Globalization;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	public sealed class Calculos
	{
				public static decimal CalculeElTamanoDelDocumentoEnMB(long elTamanoDelDocumento)
				{
						// Example: 1,572,864 bytes / 1024 / 1024 = 1.5, which is returned as 1.50.
						return Calculos.RedondeeADosDecimales(Conversions.ToDecimal(checked((double)elTamanoDelDocumento / 1024.0 / 1024.0)));
				}

				private static decimal RedondeeADosDecimales(decimal elResultadoEnMB)
				{
						return Math.Round(elResultadoEnMB, 2);
				}

				public static string ObtengaElTamanoAMostrar(decimal elTamanoDelDocumentoEnMb)
				{
						string result;
						// Example: 0.5 MB × 1024 = 512, shown as "512 KB". Since the input was
						// already rounded to two decimals, small sizes lose precision: 0.01 MB
						// gives "10 KB".
						if (decimal.Compare(elTamanoDelDocumentoEnMb, decimal.One) < 0)
						{
								result = string.Format("{0} KB", Math.Round(decimal.Multiply(elTamanoDelDocumentoEnMb, new decimal(1024)), 0).ToString("G", CultureInfo.InvariantCulture));
						}
						else
						{
								result = string.Format("{0} MB", Math.Round(elTamanoDelDocumentoEnMb, 2).ToString("G", CultureInfo.InvariantCulture));
						}
						return result;
                  
				}
		
				public static string CalculeLaFechaFormateada(DateTime laFecha)
				{
						// "hh" is a 12-hour clock, so "tt" is required to tell morning from
						// afternoon; its designators are replaced with "a.m." and "p.m.".
						return laFecha.ToString("dd/MM/yyyy hh:mm:ss tt", new CultureInfo("es-CR")
						{
								DateTimeFormat = {
										AMDesignator = "a.m.",
										PMDesignator = "p.m."
								}
						});
				}
		}
}
