// Stand-in (suplente) for another organisation's servers: service Evvelin.Firma.Fva.DesbloqueoPinMovil.Gaudi.Servicios
// (agent: Infraestructura/Servicio/DesbloqueoPinMovil/Consultante.cs). Same chain and shapes as RegistroMovil.cs
// (Comun/CadenaMovil.cs), with the list method called ObtengaLosDipositivos and listing the registered devices.
using Suplente.Comun;

namespace Suplente.Servicios;

public static class DesbloqueoPinMovil
{
    public static void Registre() =>
        CadenaMovil.Registre("Evvelin.Firma.Fva.DesbloqueoPinMovil.Gaudi.Servicios", "desbloqueo", "ObtengaLosDipositivos");
}
