/*
 * Writes a 40 x 30 bitmap with one red pixel to the temp folder, opens it through the BMPViewer
 * main form, and checks that both forms show the same Image object, that the pixel survives, and
 * that the title ends with the file name.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace Tests
{
	public class BMPViewerTests
	{
		[Fact]
		public void OpenShowsThePictureInBothWindows()
		{
			string path = Path.Combine(Path.GetTempPath(), "bmpviewer_test.bmp");
			using (var bmp = new Bitmap(40, 30)) { bmp.SetPixel(3, 4, Color.Red); bmp.Save(path, ImageFormat.Bmp); }
			var frm1 = new BMPViewer.Form1();
			var frm2 = new BMPViewer.Form2();
			// The link must exist before OpenFile, because the check on frm2.pictureBox1 below
			// depends on it.
			frm1.frm2 = frm2;

			Assert.True(frm1.OpenFile(path));
			Assert.Equal(new Size(40, 30), frm1.pictureBox1.Image.Size);
			Assert.Same(frm1.pictureBox1.Image, frm2.pictureBox1.Image);
			Assert.Equal(Color.Red.ToArgb(), ((Bitmap)frm2.pictureBox1.Image).GetPixel(3, 4).ToArgb());
			Assert.EndsWith("bmpviewer_test.bmp", frm1.Text);
			frm1.Dispose(); frm2.Dispose();
		}
	}
}
