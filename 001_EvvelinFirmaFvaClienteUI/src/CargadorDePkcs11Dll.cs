using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
	public class CargadorDePkcs11Dll
	{
				private static readonly Lazy<CargadorDePkcs11Dll> laInstancia = new Lazy<CargadorDePkcs11Dll>(() => new CargadorDePkcs11Dll(), LazyThreadSafetyMode.ExecutionAndPublication);
		
				private readonly string RutaDelDriver;
		
				/// <summary>
				/// Prefers the middleware driver at its fixed install path. When that file is
				/// absent, the module named by the RutaDelModuloPkcs11 setting is used if that file
				/// exists (a machine without the Windows middleware); otherwise it falls back to the
				/// bare DLL name, which Windows resolves through its normal DLL search order.
				/// </summary>
				public CargadorDePkcs11Dll()
				{
						string laRutaDelModulo = System.Configuration.ConfigurationManager.AppSettings["RutaDelModuloPkcs11"];
						if (System.IO.File.Exists("C:\\Program Files\\Smart Card Middleware\\bin\\idoPKCS.dll"))
						{
								this.RutaDelDriver = "C:\\Program Files\\Smart Card Middleware\\bin\\idoPKCS.dll";
						}
						else if (!string.IsNullOrEmpty(laRutaDelModulo) && System.IO.File.Exists(laRutaDelModulo))
						{
								this.RutaDelDriver = laRutaDelModulo;
						}
						else
                  this.RutaDelDriver = "asepkcs.dll";
				}

				public static CargadorDePkcs11Dll Instancia
				{
						get
						{
								return laInstancia.Value;
						}
				}

				internal string ObtengaLaRutaDelDriver()
				{
						return this.RutaDelDriver;
				}

				/// <summary>
				/// True only when the fallback name was chosen. The comparison is binary, so it is
				/// case-sensitive.
				/// </summary>
				internal bool EsDriverAnterior()
				{
						return Operators.CompareString(this.RutaDelDriver, "asepkcs.dll", false) == 0;
				}
		}
}
