/*
 * Returns the ClickOnce deployment version as text, or "DESCONOCIDO" when reading it throws, as
 * happens when the application was not network deployed.
 */
using System;
using System.Deployment.Application;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class Version
    {
        public static string ObtengaElNumeroDeVersionDelCliente()
        {
            string num;
            try
            {
                num = Convert.ToString(ApplicationDeployment.CurrentDeployment.CurrentVersion);
            }
            catch (Exception)
            {
                num = "DESCONOCIDO";
            }
            return num;
        }
    }
}
