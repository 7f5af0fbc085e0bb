// Stand-in for the ScreenshotManager asset, which saves a screenshot into the phone's album. The
// renderer is a stand-in too, so the picture is blank: a white bitmap (PBM) of the screen's size.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public class ScreenshotManager
{
	/// <summary>The folder, set by the host, that holds the albums.</summary>
	public static string folder;

	/// <summary>
	/// Waits for the frame to be drawn, then saves it as fileName and the time in albumName;
	/// the stand-in has no use for the last option.
	/// </summary>
	public static IEnumerator Save(string fileName, string albumName, bool option)
	{
		yield return null;
		string album = Path.Combine(folder, albumName);
		Directory.CreateDirectory(album);
		string path = Path.Combine(album, fileName + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".pbm");
		byte[] header = Encoding.ASCII.GetBytes("P4\n" + Screen.width + " " + Screen.height + "\n");
		File.WriteAllBytes(path, header.Concat(new byte[(Screen.width + 7) / 8 * Screen.height]).ToArray());
		Host.Out.WriteLine("photo saved: " + path);
	}
}
