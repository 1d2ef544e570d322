// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.RegistroMovil.Gaudi.Servicios
// (agent: Infraestructura/Servicio/RegistrarMovil/Consultante.cs). The chain is in Comun/CadenaMovil.cs:
//   SoliciteLaAutenticacion {ApiKey,{Identificacion,CertificadoDeFirma}} -> {FueExitosa,IdSolicitud,HashAFirmar,TiempoMaximoDeFirma}
//   CompleteLaAutenticacion {ApiKey,{IdSolicitud,FueExitosa,CodigoDeError,HashFirmado,..}} -> {FueExitosa,Token,FechaExpiracionDelToken}
//   ObtengaLosDipositivosPorRegistrar {ApiKey,{Token,Identificacion}} -> {FueExitosa,Dispositivos:[{IdDispositivoMovil,Marca,Modelo,Nombre,FechaDelPreregistro,FechaDelPreregistroVencimiento}]}
//   ObtengaLaInformacion    {ApiKey,{IdDispositivoMovil,Token,Identificacion}} -> {FueExitosa,Marca,Modelo,Nombre,NuevoToken}
//   SoliciteLaFirma         {ApiKey,{Token,Identificacion,CertificadoDeFirma}} -> {FueExitosa,HashAFirmar,TiempoMaximoDeFirma,NuevoToken}
//   ObtengaElCodigoQR       {ApiKey,{FueExitosa,CodigoDeError,HashFirmado,Token,Identificacion}} -> {FueExitosa,CodigoQR(PNG Base64),TiempoDeRefrescamientoEnSegundos}
//   ObtengaElNuevoQr        {ApiKey,{Identificacion,Token}} -> {FueExitosa,YaFueValidado,CodigoQR}
using Suplente.Comun;

namespace Suplente.Servicios;

public static class RegistroMovil
{
    public static void Registre() =>
        CadenaMovil.Registre("Evvelin.Firma.Fva.RegistroMovil.Gaudi.Servicios", "registro", "ObtengaLosDipositivosPorRegistrar");
}
