namespace PolarFEM
{
	/// <summary>
	/// Named values of the mode flags, taken into MDraw.MFlags92-96.cs by `using static PolarFEM.GList;`.
	/// </summary>
	public static class GList
	{
		/// <summary>Values of V.iMFlag: 0 is no mouse mode.</summary>
		public enum eMouseMode
		{
			NoMouse = 0
		}

		/// <summary>Values of V.iPFlag: 2 is the bird (display) view, which uses the P settings and dZoomP.</summary>
		public enum ePFlag
		{
			Bird = 2
		}
	}
}

// MDraw.MFlags92-96.cs and Model.MARCt19File.cs name these namespaces in using directives and take nothing from them.
namespace FEMShv3
{
}
namespace WindowsApplication1
{
}
