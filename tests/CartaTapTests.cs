/*
 * Taps single cards and checks the sounds, attempts, fading and the level-up on the seventh pair.
 */
using System.Linq;
using Xunit;

namespace CalraNex.Tests
{

    public class CartaTapTests : TesteTelefone
    {
	[Fact]
	public void CartaComPar_FechaOPar_Toca3Sons_ENaoAceitaMaisToques()
	{
	    Inicia();
	    int carta = ComPar().Last();
	    int par = Conferida(carta);
	    string arquivo = Arquivo(carta);

	    string saida = Faz("tap " + carta);

	    // A paired tap plays three sounds in order: the file joined with its name without .png,
	    // ColocaPedraMesa.wav, then the file with .wav appended.
	    Assert.Contains("audio " + arquivo + "_" + arquivo.Replace(".png", "") + ".wav\naudio ColocaPedraMesa.wav\naudio " + arquivo + ".wav\n", saida);
	    Assert.Equal("0", Texto("textBlockNumberTemptives"));
	    // Exactly the closed pair fades to 0.98; tapping either again plays nothing.
	    Assert.Equal(new[] { carta, par }.OrderBy(n => n), Enumerable.Range(1, 21).Where(n => Carta(n).Opacity == 0.98));
	    Assert.DoesNotContain("audio", Faz("tap " + carta) + Faz("tap " + par));
	}

	[Fact]
	public void CartaSemPar_ContaTentativa_EApagaElaEAConferida()
	{
	    Inicia();
	    int carta = Enumerable.Range(1, 21).Except(ComPar()).Last();
	    int conferida = Conferida(carta);

	    string saida = Faz("tap " + carta);

	    Assert.Contains("audio AmbulanceSpotGermanFullAmbulance_" + Arquivo(conferida) + "_" + Arquivo(carta).Replace(".png", "") + ".wav", saida);
	    // A miss counts one attempt and fades to 0.5 only the tapped card and the one it was
	    // checked against.
	    Assert.Equal("1", Texto("textBlockNumberTemptives"));
	    Assert.Equal(new[] { carta, conferida }.OrderBy(n => n), Enumerable.Range(1, 21).Where(n => Carta(n).Opacity == 0.5));
	}

	/// <summary>
	/// From level 0 the player rises to 1 with 1 flag; at level 7 the level stays and 7 flags are
	/// added.
	/// </summary>
	[Theory]
	[InlineData("0;0", "You pass to level 1 / You gain 1 extra Flags", "1;1")]
	[InlineData("7;0", "You stay in last level 7 / But you gain 7 extra Flags", "7;7")]
	public void SetimoPar_SobeONivel_DaFlags_Salva_EDepoisDoOkDaOutroTabuleiro(string salvo, string alerta, string depois)
	{
	    Inicia(salvo);
	    string saida = "";

	    // Uma carta de cada par
	    foreach (int carta in ComPar().GroupBy(Arquivo).Select(par => par.First()))
		saida = Faz("tap " + carta);

	    // saida holds only the last tap's output, the one closing the seventh pair, where the win
	    // shows.
	    Assert.Contains("audio Ganhou.wav", saida);
	    Assert.Contains("alert: " + alerta + " [Ok]", saida);
	    Assert.Equal(depois.Split(';')[0], Texto("textBlockLevel"));
	    Assert.Equal(depois, Salvo());

	    Faz("Ok");
	    Assert.All(Enumerable.Range(1, 21), n => Assert.Equal(1, Carta(n).Opacity));
	}
    }

}
