// Stand-in for SeleniumExtras.WaitHelpers (DotNetSeleniumExtras, not served by NuGet): only the condition
// the monitor's robot (CicHelper) waits on, built on Selenium.WebDriver. Written from its callers.
using System;
using OpenQA.Selenium;

namespace SeleniumExtras.WaitHelpers
{
    /// <summary>Conditions for WebDriverWait.Until.</summary>
    public static class ExpectedConditions
    {
        /// <summary>
        /// Waits until an element found by <paramref name="locator"/> is on the page and shown; gives the
        /// element then, null while it is hidden or went stale. A missing element throws
        /// NoSuchElementException, which WebDriverWait ignores (it ignores NotFoundException) and retries.
        /// </summary>
        public static Func<IWebDriver, IWebElement> ElementIsVisible(By locator)
        {
            return (driver) =>
            {
                try
                {
                    IWebElement elemento = driver.FindElement(locator);
                    return elemento.Displayed ? elemento : null;
                }
                catch (StaleElementReferenceException)
                {
                    return null;
                }
            };
        }
    }
}
