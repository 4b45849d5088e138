// Stand-in for the cross-platform input of Unity's sample assets: the host names the buttons
// that went down this frame.
using System.Linq;

public static class CrossPlatformInput
{
	public static string[] buttonsDown = new string[0];
	public static bool GetButtonDown (string name) => buttonsDown.Contains(name);
}
