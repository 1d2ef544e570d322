/*
 * Runs ActualizarDashboard on a thread-pool timer, first immediately and then every ten seconds,
 * until DetenerActualizaciones disposes the timer.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Drawing.Imaging;

using System.Threading;

namespace MonitorSUGEF.classes
{
    internal class DashboardUpdater
    {
        /// <summary>
        /// Held in a field so the timer stays referenced and keeps firing.
        /// </summary>
        private System.Threading.Timer timer;

        public DashboardUpdater()
        {
            timer = new System.Threading.Timer(ActualizarDashboard, null, TimeSpan.Zero, TimeSpan.FromSeconds(10));
        }

        private void ActualizarDashboard(object state)
        {
             
            int[] estadosDeLlaves = new int[6];
             
            DataAccess data = new DataAccess();


        }

        public void DetenerActualizaciones()
        {
            timer.Dispose();
        }
    }
    

}
