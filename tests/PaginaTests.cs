/*
 * Checks the header, the Extra Flag and Reset alerts with both answers, the help address and what
 * the first ticks show.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace CalraNex.Tests
{

    public class PaginaTests : TesteTelefone
    {
	[Fact]
	public void Inicio_MostraNivelSalvo_BannerNoTopo_E21Cartas()
	{
	    Inicia("3;2");

	    Assert.Equal("3", Texto("textBlockLevel"));
	    Assert.IsType<MyBanner>(Pagina.FindByName<StackLayout>("painelCabecalho").Children[0]);
	    Assert.All(Enumerable.Range(1, 21), n => Assert.EndsWith(".png", Arquivo(n)));
	}

	[Fact]
	public void ExtraFlag_SemNenhuma_Avisa_ComSim_Gasta_ComNao_NadaMuda_EOSalvoVolta()
	{
	    Inicia();
	    Assert.Contains("alert: Extra Flag: There is no extra flag [Ok]", Faz("extra"));

	    // Inicia again uses a fresh data folder, now holding level 3 with 2 flags.
	    Inicia("3;2");
	    // With 2 flags, spending one leaves 1, as the alert says.
	    Assert.Contains("Add 1 extra flag / Will rest 1 after add. [No] [Yes]", Faz("extra"));
	    Faz("No");
	    // No leaves the attempts label without text and the saved value unchanged.
	    Assert.Null(Texto("textBlockNumberTemptives"));
	    Assert.Equal("3;2", Salvo());

	    Faz("extra");
	    Faz("Yes");
	    Assert.Equal("1", Texto("textBlockNumberTemptives"));
	    Assert.Equal("3;1", Salvo());

	    // No próximo início voltam o nível e a flag que sobrou
	    Reinicia();
	    Assert.Equal("3", Texto("textBlockLevel"));
	    // Reinicia keeps the same data folder, so the saved 3;1 is read back and the one flag left
	    // would leave 0.
	    Assert.Contains("Will rest 0 after add.", Faz("extra"));
	}

	[Fact]
	public void Reset_ComSim_ZeraESalva_ComNao_NadaMuda()
	{
	    Inicia("3;2");
	    Assert.Contains("alert: Reset Game: Are you sure / Will rest 0 extra ball [No] [Yes]", Faz("reset"));
	    Faz("No");
	    Assert.Equal("3", Texto("textBlockLevel"));
	    Assert.Equal("3;2", Salvo());

	    Faz("reset");
	    Faz("Yes");
	    // Yes brings the level and flags to zero, on screen and in the saved file.
	    Assert.Equal("0", Texto("textBlockLevel"));
	    Assert.Equal("0;0", Salvo());
	}

	[Fact]
	public void Help_AbreOEndereco()
	{
	    Inicia();
	    // Um novo tabuleiro depois do layout mostra o help sem o alerta
	    Assert.DoesNotContain("alert", Faz("refresh"));

	    Assert.Contains("open http://apps.example/flagsworld", Faz("help"));
	}

	[Fact]
	public void PrimeiroTick_DaBoasVindas_GiraUmaCarta_EDepoisDoOkMostraOHelp()
	{
	    Inicia();

	    // wait 4 runs the main-thread queue for four seconds, long enough for the first tick and
	    // its welcome alert.
	    Assert.Contains("alert: Welcome to Flags World [Ok]", Faz("wait 4"));
	    Assert.Contains(Enumerable.Range(1, 21), n => Carta(n).RotationX > 0);
	    Assert.False(Pagina.FindByName<Image>("imageHelp").IsVisible);

	    Faz("Ok");
	    // Answering the alert with Ok is what makes the help image show.
	    Assert.True(Pagina.FindByName<Image>("imageHelp").IsVisible);
	}
    }

}
