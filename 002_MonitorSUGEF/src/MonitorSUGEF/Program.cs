namespace MonitorSUGEF
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var formulario = new Form1();
            // Form1 was laid out at 150 % (AutoScaleDimensions 10x25). Mono measures its font at 96 dpi, 6x13,
            // and scales it to 60 % x 52 %, too short for its buttons' captions: there it is shown at 2/3 both
            // ways instead, the 150 % layout at 100 %.
            if (Type.GetType("Mono.Runtime") != null)
                formulario.Scale(new SizeF(10f * 2 / 3 / formulario.AutoScaleDimensions.Width, 25f * 2 / 3 / formulario.AutoScaleDimensions.Height));
            Application.Run(formulario);
        }
    }
}
