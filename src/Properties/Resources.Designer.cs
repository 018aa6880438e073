namespace QuickAudio.Properties
{
	/// <summary>
	/// Strongly typed access to the images in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("QuickAudio.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Drawing.Bitmap QuickAudio => (global::System.Drawing.Bitmap)ResourceManager.GetObject("QuickAudio");
		internal static global::System.Drawing.Bitmap DorneNia2k16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("DorneNia2k16");
		internal static global::System.Drawing.Bitmap img_panel_garranix => (global::System.Drawing.Bitmap)ResourceManager.GetObject("img_panel_garranix");
		internal static global::System.Drawing.Bitmap btn_add => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_add");
		internal static global::System.Drawing.Bitmap btn_remove => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_remove");
		internal static global::System.Drawing.Bitmap btn_clearall => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_clearall");
		internal static global::System.Drawing.Bitmap btn_convert => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_convert");
		internal static global::System.Drawing.Bitmap btn_selected => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_selected");
		internal static global::System.Drawing.Bitmap btn_options => (global::System.Drawing.Bitmap)ResourceManager.GetObject("btn_options");
	}
}
