/*
 * Automates login to the CIC external site in a Selenium browser. It opens the start page and
 * types an identification number taken from the certificate string, then clicks the authenticate
 * button. It then reads a three-character code from the page and writes the PIN to a text file
 * named after that code in the configured authorization folder. LoginCIC repeats this up to four
 * times and stops once the page text contains the information-center title. In debug mode,
 * blocking message boxes mark each stage.
 */
using MonitorSUGEF.classes;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

public class CicHelper
{
    private static readonly SemaphoreSlim _loginSemaphore = new SemaphoreSlim(1, 1);

    /// <summary>
    /// Returns the same driver it receives whether or not login succeeded, so callers must check
    /// the current page themselves. Exceptions other than the ones caught below, such as a
    /// malformed certificate string, propagate out of the method.
    /// </summary>
    public static async Task<IWebDriver> LoginCIC(IWebDriver driver, string pCert, string pin)
    {
        // Each outer attempt reloads the start page, so a half-finished login from the previous
        // attempt is abandoned rather than resumed.
        for (int i = 0; i < 4; i++)
        {
            if (ConfigurationClient.Instance.Debug)
            {
                MessageBox.Show("01: Inicia Login intentando página principal");
            }

            // One wait object serves every element lookup in this attempt, so each Until call
            // gives up after ten seconds with WebDriverTimeoutException.
            WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(10));
            driver.Navigate().GoToUrl("https://cic.sugef.fi.cr/CIC_Externo/");

            if (ConfigurationClient.Instance.Debug)
            {
                MessageBox.Show("02: Pagina inicial ingresada");
            }

            Console.WriteLine("Iniciando autenticación");
            // Cookie names become dictionary keys, so two cookies with the same name make Add
            // throw and end the whole login with that exception.
            ReadOnlyCollection<OpenQA.Selenium.Cookie> allCookies = driver.Manage().Cookies.AllCookies;
            Dictionary<string, string> cookieList = new Dictionary<string, string>();
            foreach (OpenQA.Selenium.Cookie cookie in allCookies)
            {
                cookieList.Add(cookie.Name, cookie.Value);
            }

            if (ConfigurationClient.Instance.Debug)
            {
                MessageBox.Show("03: Cookies Añadidas");
            }
            try
            {
                // Visibility is awaited before FindElement because the field may not be rendered
                // yet when navigation returns.
                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//input[@aria-label='Entrada de texto para digitar su número de identificación']")));
                if (ConfigurationClient.Instance.Debug)
                {
                    MessageBox.Show("04: Datos Usuario Ubicado");
                }
                // Busca el elemento del campo de texto para el número de identificación
                IWebElement txtNumeroIdentidad = driver.FindElement(By.XPath("//input[@aria-label='Entrada de texto para digitar su número de identificación']"));

                // Escribe el número de identificación letra por letra
                string numeroIdentidad = pCert.Split(',')[6].Split('=')[1].Replace("CPF", "").Replace("-", "");
                // Example: if the seventh comma-separated part of pCert is "X=CPF-01-2345-6789",
                // the text after the first '=' loses "CPF" and every '-', giving "0123456789".
                // Fewer than seven parts throws IndexOutOfRangeException, which the filtered catch
                // below does not handle.
                foreach (char letra in numeroIdentidad)
                {
                    txtNumeroIdentidad.SendKeys(letra.ToString());
                    Thread.Sleep(100); // Pequeña pausa entre caracteres, simula escritura humana (ajustar según lo que se necesite)
                }
                Console.WriteLine("Número de identificación ingresado correctamente.");
                if (ConfigurationClient.Instance.Debug)
                {
                    MessageBox.Show("05: Datos Usuario Ingresados");
                }

                // Espera explícita para que el botón esté disponible y clicable
                wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//button[@aria-label='Botón para autenticarse']")));
                // The click only starts authentication; success is judged later by page text, not
                // here.
                driver.FindElement(By.XPath("//button[@aria-label='Botón para autenticarse']")).Click();
                if (ConfigurationClient.Instance.Debug)
                {
                    MessageBox.Show("05: Clic Login Realizado");
                }
                Console.WriteLine("Clic en el botón de autenticación exitoso.");
            }
            catch (Exception ex) when (ex is NoSuchElementException || ex is WebDriverTimeoutException)
            {
                // Only missing elements and wait timeouts are swallowed here, so the attempt still
                // goes on to inspect the page.
                if (ConfigurationClient.Instance.Debug)
                {
                    MessageBox.Show("06: Error " + ex.Message);
                }
                Console.WriteLine("Error en el login");
            }

            // When the page reports that authentication failed, the code wait is skipped and the
            // outer loop moves to its next attempt. The message box here appears even outside
            // debug mode.
            if (driver.PageSource.Contains("No se logró realizar la autenticación por el siguiente motivo."))
            {
                MessageBox.Show("Firmador no está corriendo correctamente.");
            }
            else
            {
                // Allows up to ten tries to read the authorization code within one outer attempt.
                for (int intento = 0; intento < 10; intento++)
                {

                    try
                    {
                        // If the site already shows the information-center page, login is complete
                        // and there is no code to read.
                        if (driver.PageSource.Contains("Centro de Informaci"))
                        {
                            break;
                        }
                        // Espera hasta que el código alfanumérico aparezca en el frame
                        wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("fvaCodigo")));



                        // Captura el código alfanumérico
                        string codigoAlfanumerico = driver.FindElement(By.ClassName("fvaCodigo")).Text;

                        //Limpia directorio de codigo autorizacion

                        try
                        {
                            if (ConfigurationClient.Instance.Debug)
                            {
                                MessageBox.Show("08: Validando códigos login atascados");
                            }

                            // Obtiene todos los archivos .txt en el directorio
                            string[] archivos = Directory.GetFiles(ConfigurationClient.Instance.RutaCodigoAutorizacion, "*.txt");

                            // Every existing .txt file is removed before a new one is written, so
                            // the folder holds at most the current code's file.
                            foreach (var archivo in archivos)
                            {
                                File.Delete(archivo); // Elimina el archivo
                                Console.WriteLine($"Eliminado: {archivo}");
                            }

                            if (ConfigurationClient.Instance.Debug)
                            {
                                MessageBox.Show("09: Validando códigos login atascados Finalizado");
                            }
                            Console.WriteLine("Proceso completado.");
                        }
                        catch (Exception ex)
                        {
                            if (ConfigurationClient.Instance.Debug)
                            {
                                MessageBox.Show("10: Error: " + ex.Message);
                            }
                            Console.WriteLine($"Error: {ex.Message}");
                        }
                        // Si el código tiene exactamente 3 caracteres, guarda el archivo y detiene el proceso
                        if (codigoAlfanumerico.Length == 3)
                        {
                            // The PIN is written only for a code of exactly three characters. The
                            // file path is the folder, a backslash, the code and ".txt", so a code
                            // "A1B" produces "A1B.txt" containing the PIN.
                            Console.WriteLine("Código capturado: " + codigoAlfanumerico);

                            // Guarda un archivo con el PIN, con el nombre del código capturado y extensión .txt
                            File.WriteAllText(ConfigurationClient.Instance.RutaCodigoAutorizacion + @"\" + codigoAlfanumerico + ".txt", pin);
                            Console.WriteLine("Archivo '" + codigoAlfanumerico + ".txt' creado con éxito.");

                            // Verifica la presencia de la página final, como un divContenido o id específico en la página de resultados
                            wait.Until(ExpectedConditions.ElementIsVisible(By.Id("MenuAutorizacion")));  // O cualquier otro id en la siguiente página

                            break;  // Detenemos el proceso si el código es válid
                        }
                        else
                        {
                            // A code of the wrong length writes nothing, and the loop retries at
                            // once without pausing.
                            Console.WriteLine("El código alfanumérico no tiene 3 caracteres, captura incorrecta.");
                        }

                    }
                    catch (NoSuchElementException)
                    {

                        if (ConfigurationClient.Instance.Debug)
                        {
                            MessageBox.Show("09: No se encontró código numérico");
                        }

                        {
                            // Only this branch pauses between tries; timeouts go to the general
                            // catch below and retry immediately.
                            Console.WriteLine("No se encontró el código alfanumérico.");
                            Thread.Sleep(2000); // Espera antes de volver a intentar
                        }

                    }
                    catch (Exception ex)
                    {
                        // Catches the timeout from waiting for the code or for MenuAutorizacion,
                        // along with file errors, so the loop simply tries again.
                        if (ConfigurationClient.Instance.Debug)
                        {
                            MessageBox.Show("10: Error " + ex.Message);
                        }
                    }
                }
            }




            // This check breaks the outer loop. Without it, all four attempts would run even after
            // a successful login.
            if (driver.PageSource.Contains("Centro de Informac"))
            {

                if (ConfigurationClient.Instance.Debug)
                {
                    MessageBox.Show("11: Logueo driver exitoso");
                }
                break;
            }
        }




        if (ConfigurationClient.Instance.Debug)
        {
            MessageBox.Show("12: Devolviendo Driver Finalizado");
        }

        // After four failed attempts, the driver is returned still on whatever page the last
        // attempt reached.
        return driver;
    }



}
