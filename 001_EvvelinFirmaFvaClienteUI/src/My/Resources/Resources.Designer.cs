namespace Evvelin.Firma.Fva.Cliente.UI.My.Resources
{
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    internal sealed class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Evvelin.Firma.Fva.Cliente.UI.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _error
        {
            get
            {
                object obj = ResourceManager.GetObject("_error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alert
        {
            get
            {
                object obj = ResourceManager.GetObject("alert", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap alerta
        {
            get
            {
                object obj = ResourceManager.GetObject("alerta", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Ayuda
        {
            get
            {
                object obj = ResourceManager.GetObject("Ayuda", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AyudaAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("AyudaAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AyudaBoton
        {
            get
            {
                object obj = ResourceManager.GetObject("AyudaBoton", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AyudaTray
        {
            get
            {
                object obj = ResourceManager.GetObject("AyudaTray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap banner
        {
            get
            {
                object obj = ResourceManager.GetObject("banner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Banner_710x97_
        {
            get
            {
                object obj = ResourceManager.GetObject("Banner(710x97)", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Banner_Gaudi_800px
        {
            get
            {
                object obj = ResourceManager.GetObject("Banner-Gaudi-800px", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap BannerAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("BannerAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Cargando
        {
            get
            {
                object obj = ResourceManager.GetObject("Cargando", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ClienteMultiplataforma
        {
            get
            {
                object obj = ResourceManager.GetObject("ClienteMultiplataforma", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Conectar
        {
            get
            {
                object obj = ResourceManager.GetObject("Conectar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ConectarAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("ConectarAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Configuracion
        {
            get
            {
                object obj = ResourceManager.GetObject("Configuracion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ConfiguracionAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("ConfiguracionAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DesbloqueoMovil
        {
            get
            {
                object obj = ResourceManager.GetObject("DesbloqueoMovil", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Desconectar
        {
            get
            {
                object obj = ResourceManager.GetObject("Desconectar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DesconectarAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("DesconectarAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap dlogobccr
        {
            get
            {
                object obj = ResourceManager.GetObject("dlogobccr", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap exito
        {
            get
            {
                object obj = ResourceManager.GetObject("exito", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon firma_digital_conectado
        {
            get
            {
                object obj = ResourceManager.GetObject("firma_digital_conectado", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon firma_digital_desconectado
        {
            get
            {
                object obj = ResourceManager.GetObject("firma_digital_desconectado", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon firma_digital_error
        {
            get
            {
                object obj = ResourceManager.GetObject("firma_digital_error", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon firma_digital_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("firma_digital_logo", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon firma_digital_reconectando
        {
            get
            {
                object obj = ResourceManager.GetObject("firma_digital_reconectando", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Firmar
        {
            get
            {
                object obj = ResourceManager.GetObject("Firmar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap FirmarAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("FirmarAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Icono_alerta_error
        {
            get
            {
                object obj = ResourceManager.GetObject("Icono_alerta-error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icono_de_certificado
        {
            get
            {
                object obj = ResourceManager.GetObject("icono_de_certificado", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icono_de_certificado_seleccionado
        {
            get
            {
                object obj = ResourceManager.GetObject("icono_de_certificado_seleccionado", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icono_interrogacion
        {
            get
            {
                object obj = ResourceManager.GetObject("icono_interrogacion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icono_requisito_correcto
        {
            get
            {
                object obj = ResourceManager.GetObject("icono_requisito_correcto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap icono_requisito_error
        {
            get
            {
                object obj = ResourceManager.GetObject("icono_requisito_error", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap images
        {
            get
            {
                object obj = ResourceManager.GetObject("images", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Informacion
        {
            get
            {
                object obj = ResourceManager.GetObject("Informacion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Informacion1
        {
            get
            {
                object obj = ResourceManager.GetObject("Informacion1", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap lector_tarjeta
        {
            get
            {
                object obj = ResourceManager.GetObject("lector_tarjeta", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap logo_firma_digital
        {
            get
            {
                object obj = ResourceManager.GetObject("logo_firma_digital", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Mi_Cuenta
        {
            get
            {
                object obj = ResourceManager.GetObject("Mi_Cuenta", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MiCuentaAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("MiCuentaAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Movil
        {
            get
            {
                object obj = ResourceManager.GetObject("Movil", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MovilDesbloqueo
        {
            get
            {
                object obj = ResourceManager.GetObject("MovilDesbloqueo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap MovilRegistroAzul
        {
            get
            {
                object obj = ResourceManager.GetObject("MovilRegistroAzul", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Panel_configuracion
        {
            get
            {
                object obj = ResourceManager.GetObject("Panel_configuracion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Pantalla_Configuracion
        {
            get
            {
                object obj = ResourceManager.GetObject("Pantalla_Configuracion", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Pantalla_Consola
        {
            get
            {
                object obj = ResourceManager.GetObject("Pantalla_Consola", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Pantalla_Solicitud_Firma
        {
            get
            {
                object obj = ResourceManager.GetObject("Pantalla_Solicitud_Firma", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Pantalla_Solicitud_Firma____EVVELIN
        {
            get
            {
                object obj = ResourceManager.GetObject("Pantalla_Solicitud_Firma____EVVELIN", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap PictureBox2_Image
        {
            get
            {
                object obj = ResourceManager.GetObject("PictureBox2.Image", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap RegistroMovilAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("RegistroMovilAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap salir
        {
            get
            {
                object obj = ResourceManager.GetObject("salir", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Validar
        {
            get
            {
                object obj = ResourceManager.GetObject("Validar", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ValidarAgente
        {
            get
            {
                object obj = ResourceManager.GetObject("ValidarAgente", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
