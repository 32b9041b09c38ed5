/*
 * Creates both forms, gives the first a reference to the second, and runs the first.
 */
using System;
using System.Windows.Forms;

namespace BMPViewer
{
    public class main
    {
        [STAThread]
        public static void Main()
        {
            Form1 frm1 = new Form1();
            Form2 frm2 = new Form2();

            // Link form2 to form1
            frm1.frm2 = frm2;

            // Returns only once frm1 closes.
            Application.Run(frm1);
            Application.Exit();
        }
    }
}
