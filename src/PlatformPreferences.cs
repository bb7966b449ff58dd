using System;
using System.IO;
using Xamarin.Forms;

[assembly: Dependency(typeof(CalraNex.PlatformPreferences))]
namespace CalraNex
{

    /// <summary>
    /// Keeps "level;extraFlag" in a file under the user's local application data.
    /// </summary>
    public class PlatformPreferences : IPlatformPreferences
    {
	static string Pasta => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "CalraNex");
	static string Arquivo => Path.Combine(Pasta, "level.txt");

	public string GetLevel()
	{
	    // Nada salvo ainda: nível 0 e nenhuma extraFlag
	    return File.Exists(Arquivo) ? File.ReadAllText(Arquivo) : "0;0";
	}

	public void SaveLevel(string level, string extraFlag)
	{
	    Directory.CreateDirectory(Pasta);
	    File.WriteAllText(Arquivo, level + ";" + extraFlag);
	}
    }

}
