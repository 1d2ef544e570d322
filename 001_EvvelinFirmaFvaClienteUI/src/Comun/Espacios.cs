// Namespaces that `using` lines name and that hold no class of their own: the classes those files
// use live in the enclosing namespace (ManejoFormularios, BotonRedondeado).
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.ManejoDeFormularios { }
namespace Evvelin.Firma.Fva.Cliente.UI.Comun.ManejoDeReintentosDeConexion { }
namespace Evvelin.Firma.Fva.Cliente.UI.Controles { }
namespace Evvelin.Firma.Fva.Cliente.Firmador.Aplicacion { }
