using System;
using AxCamView;

namespace CamViewExample
{
    /// <summary>
    /// Example: the CamView ActiveX control cannot run here, so this program plays its part and
    /// fires OnKeyPress and OnAutoSign into the wrapper's event multicaster.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var control = new AxCamViewOCX();
            control.OnKeyPress += (sender, e) =>
            {
                Console.WriteLine("OnKeyPress got key " + (char)e.key);
                e.key = (short)char.ToUpper((char)e.key);
            };
            control.OnAutoSign += (sender, e) =>
                Console.WriteLine("OnAutoSign got x " + e.xPos + ", y " + e.yPos + ", certificate " + e.certIdx);

            var multicaster = new AxCamViewOCXEventMulticaster(control);
            short key = (short)'a';
            multicaster.OnKeyPress(ref key);
            Console.WriteLine("Key written back to the control: " + (char)key);
            multicaster.OnAutoSign(120.5, 300.25, 1);
        }
    }
}
