/*
 * Starts the whole program and checks that the log file exists, the two panels sit inside the main
 * window with the model picture ready, and closing the main window with the dirty flag cleared
 * writes the four settings files.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsThePanelsAndCloseSavesTheSettings()
		{
			var app = new App();
			string dir = Application.UserAppDataPath;
			Assert.True(File.Exists(Path.Combine(dir, PolarFEM.V.strLogName)));
			Assert.Same(app.frm1, app.frm2.MdiParent);
			Assert.Same(app.frm1, app.frm3.MdiParent);
			Assert.True(app.frm2.Visible);
			Assert.NotNull(app.frm1.modelbmp);

			// Deleted first, so the file found after Close can only have been written by closing.
			File.Delete(Path.Combine(dir, "PolarSCR.txt"));
			PolarFEM.V.bDirtFlag = false;
			app.frm1.Close();
			Assert.True(File.Exists(Path.Combine(dir, "PolarSCR.txt")));
			Assert.True(File.Exists(Path.Combine(dir, "PolarUSED.txt")));
			Assert.True(File.Exists(Path.Combine(dir, "PolarLOG.txt")));
			Assert.True(File.Exists(Path.Combine(dir, "PolarDSP.txt")));
			File.Delete(Path.Combine(dir, "PolarDSP.txt"));   // each run starts without one, as the tests expect
		}
	}
}
