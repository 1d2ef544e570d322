using Evvelin.Firma.Fva.Cliente.UI.Comun;
using Evvelin.Firma.Fva.Cliente.UI.Configuracion;
using Xunit;

namespace Tests.Agente
{
    public class ConfiguracionTests
    {
        // The user's start-up choices outlive the Repositorio that saved them (kept per user).
        [Fact]
        public void LasPreferenciasDeInicioSeConservanParaElUsuario()
        {
            var antes = new Repositorio();
            TipoDeInicio elInicio = antes.ObtengaLaConfiguracionDelTipoInicio();
            InicioAtajosDelTeclado losAtajos = antes.ObtengaLaConfiguracionDelInicioAtajosDelTeclado();
            try
            {
                antes.EstablezcaLaConfiguracionDeTipoDeInicio(TipoDeInicio.Automatico);
                antes.EstablezcaLaConfiguracionDeAtajosDelTeclado(InicioAtajosDelTeclado.Deshabilitado);

                var despues = new Repositorio();
                Assert.Equal(TipoDeInicio.Automatico, despues.ObtengaLaConfiguracionDelTipoInicio());
                Assert.Equal(InicioAtajosDelTeclado.Deshabilitado, despues.ObtengaLaConfiguracionDelInicioAtajosDelTeclado());
            }
            finally
            {
                antes.EstablezcaLaConfiguracionDeTipoDeInicio(elInicio);
                antes.EstablezcaLaConfiguracionDeAtajosDelTeclado(losAtajos);
            }
        }
    }
}
