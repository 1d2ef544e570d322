// Namespaces that the `using` lines of the session files name and that hold no class of their own:
// the classes those files use live in the enclosing namespace (ComunicacionAlHub,
// MonitorDeActualizacionEInstalacionDeCertificados, Sesiones.Inicio.Coordinador).
namespace Evvelin.Firma.Fva.Cliente.UI.ComunicacionHub { }
namespace Evvelin.Firma.Fva.Cliente.UI.ConsoleHub { }
namespace Evvelin.Firma.Fva.Cliente.UI.Actualizaciones.MonitorDeActualizacion { }
namespace Evvelin.Firma.Fva.Cliente.UI.Firma { }
namespace Evvelin.Firma.Fva.Cliente.UI.Tray.Opciones.RegistroMovil { }
