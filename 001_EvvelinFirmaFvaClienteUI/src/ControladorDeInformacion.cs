/*
 * Gathers the machine's details in one object: operating system bitness, a private IPv4 address,
 * host name, and operating system description and version. ObtengaLosDatosDeLaMaquina fills
 * DatosDeContextoDelSuscriptor, and ObtengaLaIpPrivada picks the address.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    /// <summary>
    /// The machine's data sent to the hub with the connection.
    /// </summary>
    public class DatosDeContextoDelSuscriptor
    {
        /// <summary>
        /// "64 bits" or "32 bits", from the operating system's bitness, not the process's.
        /// </summary>
        public string Arquitectura { get; set; }

        public string IpPrivada { get; set; }

        public string NombreDelHost { get; set; }

        public string NombreDelSistemaOperativo { get; set; }

        /// <summary>
        /// Dotted numeric form of Environment.OSVersion.Version, unlike the descriptive text above.
        /// </summary>
        public string VersionDelSistemaOperativo { get; set; }
    }

    public static class ControladorDeInformacion
    {
        public static DatosDeContextoDelSuscriptor ObtengaLosDatosDeLaMaquina()
        {
            // Each call reads the interfaces and host name anew; nothing is cached.
            return new DatosDeContextoDelSuscriptor
            {
                Arquitectura = Environment.Is64BitOperatingSystem ? "64 bits" : "32 bits",
                IpPrivada = ObtengaLaIpPrivada(),
                NombreDelHost = Dns.GetHostName(),
                NombreDelSistemaOperativo = RuntimeInformation.OSDescription,
                VersionDelSistemaOperativo = Environment.OSVersion.Version.ToString()
            };
        }

        /// <summary>
        /// The first IPv4 address of an interface that is up and not the loopback; the loopback
        /// address when there is none.
        /// </summary>
        private static string ObtengaLaIpPrivada()
        {
            // Interfaces with only IPv6 addresses yield nothing here; the first match follows the
            // order GetAllNetworkInterfaces returns.
            var laDireccion = NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.OperationalStatus == OperationalStatus.Up && i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(i => i.GetIPProperties().UnicastAddresses)
                .Select(u => u.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return (laDireccion ?? IPAddress.Loopback).ToString();
        }
    }
}
