namespace Evvelin.Firma.Fva.Cliente.UI
{
		/// <summary>
		/// The same two driver paths appear as literals inside CargadorDePkcs11Dll. Editing them
		/// here does not change what the loader checks.
		/// </summary>
		public sealed class Constantes
		{
				public const string Driver1 = "asepkcs.dll";
				public const string Driver2 = @"C:\Program Files\Smart Card Middleware\bin\idoPKCS.dll";
		}
}
