/*
 * Checks the deal at start and on refresh, reading each card's file and ClassId through the
 * TesteTelefone helpers.
 */
using System.Linq;
using Xunit;

namespace CalraNex.Tests
{

    public class CarregaJogoTests : TesteTelefone
    {
	[Fact]
	public void Inicio_Da7ParesE7SemPar_CadaCartaConferidaComASuaParOuASeguinteSemPar()
	{
	    Inicia();

	    int[] comPar = ComPar();
	    int[] semPar = Enumerable.Range(1, 21).Except(comPar).ToArray();
	    // 14 cards share a file with exactly one other, making 7 pairs; the 7 left over show 7
	    // different files.
	    Assert.Equal(14, comPar.Length);
	    Assert.Equal(7, semPar.Select(Arquivo).Distinct().Count());
	    foreach (int n in comPar)
	    {
		Assert.NotEqual(n, Conferida(n));
		Assert.Equal(Arquivo(n), Arquivo(Conferida(n)));
	    }
	    for (int i = 0; i < 7; i++)
		Assert.Equal(semPar[(i + 1) % 7], Conferida(semPar[i]));
	}

	[Fact]
	public void Refresh_DaOutroTabuleiro_SemMudarNivelTentativasEFlags()
	{
	    Inicia("3;2");
	    int sozinha = Enumerable.Range(1, 21).Except(ComPar()).First();
	    Faz("tap " + sozinha);
	    string[] antes = Enumerable.Range(1, 21).Select(Arquivo).ToArray();

	    Faz("refresh");

	    Assert.NotEqual(antes, Enumerable.Range(1, 21).Select(Arquivo).ToArray());
	    Assert.All(Enumerable.Range(1, 21), n => Assert.Equal(1, Carta(n).Opacity));
	    Assert.Equal("3", Texto("textBlockLevel"));
	    // The tap on a lone card counted one attempt, and refresh keeps that count; the saved
	    // level and flags stay untouched.
	    Assert.Equal("1", Texto("textBlockNumberTemptives"));
	    Assert.Equal("3;2", Salvo());

	    // Cada país da lista tem o seu índice: nenhum é sobrescrito por outro
	    var vistos = new System.Collections.Generic.HashSet<string>();
	    for (int i = 0; i < 600 && vistos.Count < 242; i++)
	    {
		Faz("refresh");
		vistos.UnionWith(Enumerable.Range(1, 21).Select(Arquivo));
	    }
	    Assert.Contains("Germany.png", vistos);
	    Assert.Contains("RussianFederation.png", vistos);
	}
    }

}
