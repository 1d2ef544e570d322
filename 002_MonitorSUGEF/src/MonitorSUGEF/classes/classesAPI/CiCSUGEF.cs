/*
 * Runs one credit report request in a new browser. It opens the report form and logs in through
 * CicHelper only when the page lacks the expected text. It then fills person type, identification
 * and report type, submits, and waits for either the report content or an error message. Every
 * outcome, thrown errors included, comes back as a RespuestaCIC message, and a shown report is
 * stored by constructing a Reporte from its HTML.
 */
using System.Security.Cryptography.X509Certificates;
using MonitorSUGEF.classes.classesAPI.models;
using MonitorSUGEF.databaseModels;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;

namespace MonitorSUGEF.classes.classesAPI
{
    /// <summary>
    /// Pide un reporte al CIC de SUGEF con un navegador propio: entra con el certificado (el
    /// firmador resuelve la autenticación con el PIN "solver"), llena el formulario de
    /// GenerarReporte y guarda el reporte con Reporte.
    /// </summary>
    public class CiCSUGEF
    {
        private const string UrlReporte = "https://cic.sugef.fi.cr/cic_externo/InformacionCrediticia/GenerarReporte";

        public RespuestaCIC ObtenerReporte(X509Certificate2 cert, string serialNumber, string solver, string identificacion, string tipoPersona, string tipoReporte, long customerId, string requestId)
        {
            IWebDriver driver = Utils.GetNewDriver();
            if (driver == null)
                return new RespuestaCIC { Mensaje = "No se pudo iniciar el navegador" };
            try
            {
                driver.Navigate().GoToUrl(UrlReporte);
                // If the page does not show this text, the login call blocks until it finishes and
                // the form URL is loaded again.
                if (!driver.PageSource.Contains("Centro de Informaci"))
                {
                    CicHelper.LoginCIC(driver, cert.Subject, solver).GetAwaiter().GetResult();
                    driver.Navigate().GoToUrl(UrlReporte);
                }
                var wait = new WebDriverWait(driver, TimeSpan.FromSeconds(30));
                new SelectElement(wait.Until(d => d.FindElement(By.Id("TiposPersona")))).SelectByValue(tipoPersona);
                var txtIdentificacion = driver.FindElement(By.Id("Identificacion"));
                txtIdentificacion.Clear();
                txtIdentificacion.SendKeys(identificacion);
                new SelectElement(driver.FindElement(By.Id("TiposReporte"))).SelectByValue(tipoReporte);
                driver.FindElement(By.Id("btn_Generar")).Click();
                // Until polls until the lambda returns non-null: the first visible contenido
                // element, otherwise a visible, non-blank MensajeError. After 30 seconds it
                // throws, and the catch returns that exception's message.
                var respuesta = wait.Until(d =>
                    d.FindElements(By.ClassName("contenido")).FirstOrDefault(e => e.Displayed) ??
                    d.FindElements(By.Id("MensajeError")).FirstOrDefault(e => e.Displayed && e.Text.Trim() != ""));
                if (respuesta.GetAttribute("id") == "MensajeError")
                    return new RespuestaCIC { Mensaje = respuesta.Text.Trim() };
                // The constructor itself reads, renders and saves the report, so the object is not
                // kept. serialNumber becomes its FirmaDigitalID.
                new Reporte(respuesta.GetAttribute("outerHTML"), serialNumber, customerId, null, ParsingMethod.CIC, requestId);
                return new RespuestaCIC { Mensaje = "Éxito" };
            }
            catch (Exception ex)
            {
                return new RespuestaCIC { Mensaje = ex.Message };
            }
            finally
            {
                // Runs on every path once the driver exists, including both early returns inside
                // the try.
                driver.Quit();
            }
        }
    }
}
