// Stand-in for the phone's keypad input-mode call (Microsoft.Smartphone.UI on the device). A desktop
// keyboard has no input modes, so SetInputMode does nothing here.
namespace Microsoft.Smartphone
{
	public class UI
	{
		public static void SetInputMode(System.Windows.Forms.Control control, InputMode mode)
		{
		}
	}
}
