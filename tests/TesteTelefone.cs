using System;
using System.IO;
using System.Linq;
using CalraNex;
using PhoneHost;
using Xamarin.Forms;
using Xunit;

// Device, DependencyService and the main thread are one for the whole process
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalraNex.Tests
{

    /// <summary>
    /// Starts App in the phone stand-in, with its preferences in a folder of its own, and taps as
    /// a user would.
    /// </summary>
    public abstract class TesteTelefone
    {
	readonly StringWriter saida = new StringWriter();
	protected Telefone telefone;

	protected Page Pagina => telefone.App.MainPage;

	protected void Inicia(string salvo = null)
	{
	    Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);
	    if (salvo != null)
		new PlatformPreferences().SaveLevel(salvo.Split(';')[0], salvo.Split(';')[1]);
	    Reinicia();
	}

	protected void Reinicia()
	{
	    telefone = new Telefone(saida);
	}

	// O que o telefone escreveu para esta linha
	protected string Faz(string linha)
	{
	    saida.GetStringBuilder().Clear();
	    telefone.Executa(linha);
	    return saida.ToString();
	}

	protected static string Salvo() => new PlatformPreferences().GetLevel();

	protected string Texto(string nome) => Pagina.FindByName<Label>(nome).Text;

	protected Image Carta(int n) => Pagina.FindByName<Image>("Carta" + n);

	protected string Arquivo(int n) => ((FileImageSource)Carta(n).Source).File;

	// A carta com que a carta n é conferida
	protected int Conferida(int n) => int.Parse(Carta(n).ClassId) + 1;

	protected int[] ComPar() => Enumerable.Range(1, 21).Where(n => Enumerable.Range(1, 21).Count(m => Arquivo(m) == Arquivo(n)) == 2).ToArray();
    }

}
