using System.Drawing;
using System.Resources;

namespace MiviRex.Properties
{
	internal static class Resources
	{
		static readonly ResourceManager resourceManager = new ResourceManager("MiviRex.Properties.Resources", typeof(Resources).Assembly);

		internal static Bitmap Side_bar4
		{
			get { return (Bitmap)resourceManager.GetObject("Side_bar4"); }
		}

		internal static Bitmap tek_logo
		{
			get { return (Bitmap)resourceManager.GetObject("tek_logo"); }
		}
	}
}
