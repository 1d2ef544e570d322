/*
 * Static helpers for a minutes-and-seconds countdown: one pads a number to two digits for display,
 * the others test for a minute rollover or for the end of the time.
 */
using System;

namespace Evvelin.Firma.Fva.Cliente.UI
{
    public sealed class AdministradorDeTiempo
    {
        public static string CalculeElTiempoAMostrar(Int32 elTiempoRestante)
        {
            string tiempoSegundos;
            // Values up to 9 get a leading zero: 7 gives "07", 12 stays "12".
            if (elTiempoRestante > 9)
            {
                tiempoSegundos = elTiempoRestante.ToString();
            }
            else
            {
                tiempoSegundos = "0" + elTiempoRestante;
            }
            return tiempoSegundos;
        }

        public static Boolean HayCambioDeMinuto(Int32 losMinutosRestantes, Int32 losSegundosRestantes)
        {
            // True at 3:00 but false at 0:00, where SeAcaboElTiempo answers true instead.
            return losSegundosRestantes == 0 & losMinutosRestantes > 0;
        }

        public static Boolean SeAcaboElTiempo(Int32 losMinutosRestantes, Int32 losSegundosRestantes)
        {
            return losSegundosRestantes == 0 && losMinutosRestantes == 0;
        }

        public static Boolean SeAcaboElTiempo(Int32 losSegundosRestantes)
        {
            return losSegundosRestantes == 0;
        }

    }
}
