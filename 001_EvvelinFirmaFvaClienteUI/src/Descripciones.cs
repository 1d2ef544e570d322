/*
 * Turns an enum value into display text. Both methods read the DescriptionAttribute on the value's
 * field and fall back to the value's name when the attribute is absent. The two method bodies are
 * identical.
 */
using System;
using System.ComponentModel;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public static class Descripciones
    {
        public static string ObtengaLaDescripcionDelEnumerado(Enum elEnumerado)
        {                
            // GetField finds no field for a combined flags value or a number with no enum member.
            // It then returns null, and the GetCustomAttributes call throws
            // NullReferenceException.
            var lasDescripciones = (DescriptionAttribute[])elEnumerado.GetType().GetField(elEnumerado.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            
            string laDescripcion;
            if (lasDescripciones.Length > 0)
            {
                laDescripcion = lasDescripciones[0].Description;
            }
            else
            {
                laDescripcion = elEnumerado.ToString();
            }
            return laDescripcion;
        }
        
        public static string ObtengaLaDescripcionDelTipoDeIdentificacion(Enum elEnumerado)
        {                
            var lasDescripciones = (DescriptionAttribute[])elEnumerado.GetType().GetField(elEnumerado.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            
            string laDescripcion;
            if (lasDescripciones.Length > 0)
            {
                laDescripcion = lasDescripciones[0].Description;
            }
            else
            {
                laDescripcion = elEnumerado.ToString();
            }
            return laDescripcion;
        }
    }
}
