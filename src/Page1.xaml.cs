/*
 * Runs a memory-style flag game on a page of 21 tappable card images. CarregaJogo deals seven
 * countries twice and seven once, and stores in each card's ClassId the slot index of the card it
 * is checked against. A tap handler per card compares the country names of the two cards, marks
 * both with an opacity value (0.98 for a match, 0.5 for a miss), clears both ClassIds, plays
 * sounds and, on a match, calls Ganhou, which after seven matched pairs raises the level, grants
 * extra flags and deals a new board. The level (saldo) and the extra-flag count are read from
 * platform preferences in the constructor and written back through PersisteSettings after each
 * change. A repeating timer picks a random card each tick and spins it if it is still in play or
 * was missed; once the grid has been laid out, the timer also shows the help image with a welcome
 * alert. Buttons spend an extra flag, reset progress, redeal, or open a web page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalraNex
{

    public partial class Page1 : ContentPage
    {

	private string enderecoAnuncio = "http://play.google.com/store/apps/dev?id=DEVELOPER_ID";

	// Service Speech
	ISpeech servicoSpeech;
	bool flagJaMostrouGameOverOuGanhou;

	/// <summary>
	/// Extra flags the player holds: the second ';'-separated preferences field, raised by the
	/// level number for each board completed in Ganhou, lowered by one in buttonExtraBalls_Click,
	/// zeroed by a reset, and saved after each change.
	/// </summary>
	int extraFlag;
	/// <summary>
	/// Misses since the last match: each failed comparison and each extra flag spent adds one, and
	/// a match sets it back to 0; a new deal or a reset leaves it unchanged. Shown in
	/// textBlockNumberTemptives.
	/// </summary>
	int numeroTentativas;
	/// <summary>
	/// In the code this counts matched pairs: each match adds one, and Ganhou acts on it and resets
	/// it at 7. A deal does not clear it, so pairs found before a refresh still count toward the
	/// next 7.
	/// </summary>
	int contadorPares; // conta as 7 tentativas do mesmo nível
	/// <summary>
	/// Declared long but loaded with int.Parse from the first preferences field. Ganhou raises it
	/// by one per completed board up to 7, and a reset sets it to 0. Its value is also the number
	/// of extra flags granted per completed board.
	/// </summary>
	long saldo; // conta o nível do jogador

	/// <summary>
	/// Country names at the same indices as nomesArquivosPaises, i.e. the file name with ".png"
	/// removed; entries whose file name is null stay null. Tap handlers decide a match by comparing
	/// two entries of this array.
	/// </summary>
	private string[] paisesComPar;
	private string[] paisesSemPar;
	/// <summary>
	/// Slot indices 0..20 in the order the last deal used them: entries 2j and 2j+1 hold the two
	/// slots of pair j, and entries 14..20 hold the single slots in ascending order.
	/// </summary>
	private int[] posicoesPaises;
	/// <summary>
	/// Flag image file names, 243 entries indexed by country number, filled once by
	/// PopulaNomesPaises; index 39 is left null and is never dealt.
	/// </summary>
	private string[] nomesArquivosPaises;
	/// <summary>
	/// Maps a card slot (card number minus one) to the index of the country its image shows; each
	/// tap handler reads it with its own fixed slot and with the slot named in its ClassId.
	/// </summary>
	private int[] posicoesNomesPaises;

	// Criação do timer para animação dos botões das extraFlag
	IAdvancedTimer timer;

	/// <summary>
	/// Set true by each deal. The first PosicionaBolaInicial or PosicionaBolaInicial2 call that
	/// finds the grid laid out clears it, so the help image setup runs at most once per deal.
	/// </summary>
	bool flagCarregaJogo;

	/// <summary>
	/// GetLevel returns the saved level and extra-flag count as one ';'-separated string; SaveLevel
	/// receives both values as strings.
	/// </summary>
	IPlatformPreferences prefs;
	int contadorAnuncios;

	/// <summary>
	/// Wires every card and button to its tap handler, loads the saved progress, adds the banner,
	/// starts the spin timer and deals the first board. The preferences string must hold at least
	/// two ';'-separated integer fields; otherwise int.Parse or the array index throws and the page
	/// is not built.
	/// </summary>
	public Page1()
	{


	    // Must come first: it creates the XAML elements (Carta1 to Carta21, buttons, labels,
	    // gridFlags) that every later line of this constructor uses.
	    InitializeComponent();

	    // Criação dos eventos de clique em cada objeto da página
	    TapGestureRecognizer CartaTap1 = new TapGestureRecognizer();
	    // Each card gets its own recognizer and handler, and handler N hard-codes slot N-1. The
	    // card names and handler numbers must therefore match the slot numbering CarregaJogo uses,
	    // where slot s is the element named "Carta" + (s + 1).
	    CartaTap1.Tapped += Carta1_Tap;
	    Carta1.GestureRecognizers.Add(CartaTap1);


	    TapGestureRecognizer CartaTap2 = new TapGestureRecognizer();
	    CartaTap2.Tapped += Carta2_Tap;
	    Carta2.GestureRecognizers.Add(CartaTap2);

	    TapGestureRecognizer CartaTap3 = new TapGestureRecognizer();
	    CartaTap3.Tapped += Carta3_Tap;
	    Carta3.GestureRecognizers.Add(CartaTap3);

	    TapGestureRecognizer CartaTap4 = new TapGestureRecognizer();
	    CartaTap4.Tapped += Carta4_Tap;
	    Carta4.GestureRecognizers.Add(CartaTap4);

	    TapGestureRecognizer CartaTap5 = new TapGestureRecognizer();
	    CartaTap5.Tapped += Carta5_Tap;
	    Carta5.GestureRecognizers.Add(CartaTap5);

	    TapGestureRecognizer CartaTap6 = new TapGestureRecognizer();
	    CartaTap6.Tapped += Carta6_Tap;
	    Carta6.GestureRecognizers.Add(CartaTap6);

	    TapGestureRecognizer CartaTap7 = new TapGestureRecognizer();
	    CartaTap7.Tapped += Carta7_Tap;
	    Carta7.GestureRecognizers.Add(CartaTap7);

	    TapGestureRecognizer CartaTap8 = new TapGestureRecognizer();
	    CartaTap8.Tapped += Carta8_Tap;
	    Carta8.GestureRecognizers.Add(CartaTap8);

	    TapGestureRecognizer CartaTap9 = new TapGestureRecognizer();
	    CartaTap9.Tapped += Carta9_Tap;
	    Carta9.GestureRecognizers.Add(CartaTap9);

	    TapGestureRecognizer CartaTap10 = new TapGestureRecognizer();
	    CartaTap10.Tapped += Carta10_Tap;
	    Carta10.GestureRecognizers.Add(CartaTap10);

	    TapGestureRecognizer CartaTap11 = new TapGestureRecognizer();
	    CartaTap11.Tapped += Carta11_Tap;
	    Carta11.GestureRecognizers.Add(CartaTap11);

	    TapGestureRecognizer CartaTap12 = new TapGestureRecognizer();
	    CartaTap12.Tapped += Carta12_Tap;
	    Carta12.GestureRecognizers.Add(CartaTap12);

	    TapGestureRecognizer CartaTap13 = new TapGestureRecognizer();
	    CartaTap13.Tapped += Carta13_Tap;
	    Carta13.GestureRecognizers.Add(CartaTap13);

	    TapGestureRecognizer CartaTap14 = new TapGestureRecognizer();
	    CartaTap14.Tapped += Carta14_Tap;
	    Carta14.GestureRecognizers.Add(CartaTap14);

	    TapGestureRecognizer CartaTap15 = new TapGestureRecognizer();
	    CartaTap15.Tapped += Carta15_Tap;
	    Carta15.GestureRecognizers.Add(CartaTap15);

	    TapGestureRecognizer CartaTap16 = new TapGestureRecognizer();
	    CartaTap16.Tapped += Carta16_Tap;
	    Carta16.GestureRecognizers.Add(CartaTap16);

	    TapGestureRecognizer CartaTap17 = new TapGestureRecognizer();
	    CartaTap17.Tapped += Carta17_Tap;
	    Carta17.GestureRecognizers.Add(CartaTap17);

	    TapGestureRecognizer CartaTap18 = new TapGestureRecognizer();
	    CartaTap18.Tapped += Carta18_Tap;
	    Carta18.GestureRecognizers.Add(CartaTap18);

	    TapGestureRecognizer CartaTap19 = new TapGestureRecognizer();
	    CartaTap19.Tapped += Carta19_Tap;
	    Carta19.GestureRecognizers.Add(CartaTap19);

	    TapGestureRecognizer CartaTap20 = new TapGestureRecognizer();
	    CartaTap20.Tapped += Carta20_Tap;
	    Carta20.GestureRecognizers.Add(CartaTap20);

	    TapGestureRecognizer CartaTap21 = new TapGestureRecognizer();
	    CartaTap21.Tapped += Carta21_Tap;
	    Carta21.GestureRecognizers.Add(CartaTap21);


	    // The three buttons and the help image also respond through tap gestures rather than
	    // Clicked events.
	    TapGestureRecognizer CartaTapExtraBallsClick = new TapGestureRecognizer();
	    CartaTapExtraBallsClick.Tapped += buttonExtraBalls_Click;
	    buttonExtraBalls.GestureRecognizers.Add(CartaTapExtraBallsClick);

	    TapGestureRecognizer CartaTapResetlClick = new TapGestureRecognizer();
	    CartaTapResetlClick.Tapped += buttonReset_Click;
	    buttonReset.GestureRecognizers.Add(CartaTapResetlClick);

	    TapGestureRecognizer CartaTapRefreshlClick = new TapGestureRecognizer();
	    CartaTapRefreshlClick.Tapped += buttonRefresh_Click;
	    buttonRefresh.GestureRecognizers.Add(CartaTapRefreshlClick);

	    TapGestureRecognizer CartaTapImageHelp = new TapGestureRecognizer();
	    CartaTapImageHelp.Tapped += imageHelp_Tapped;
	    imageHelp.GestureRecognizers.Add(CartaTapImageHelp);

	    // Resolved through DependencyService, so a platform implementation must be registered; the
	    // instance is kept for PersisteSettings.
	    prefs = DependencyService.Get<IPlatformPreferences>();
	    // Example: a stored string "3;12" gives saldo 3 and extraFlag 12; extra fields after the
	    // second are ignored.
	    string[] comps = prefs.GetLevel().Split(';');
	    saldo = int.Parse( comps[0]);
	    extraFlag = int.Parse(comps[1]);


	    // Pegando o Service
	    servicoSpeech = DependencyService.Get<ISpeech>();

	    // Inserted at index 0 so the banner comes before the header panel's other children.
	    MyBanner propaganda = new MyBanner();
	    painelCabecalho.Children.Insert(0, propaganda);


	    // Tick interval of 3000 ms with timer_Tick as callback; the timer is started before the
	    // first deal, and nothing in this page stops it.
	    timer = DependencyService.Get<IAdvancedTimer>();
	    timer.InitTimer(3000, timer_Tick, true);
	    timer.StartTimer();



	    // Atualiza texto do saldo do jogador
	    textBlockLevel.Text = saldo.ToString();

	    // Inicializa jogo
	    CarregaJogo();
	}

	/// <summary>
	/// Timer callback: Task.Run moves to a pool thread, and from there
	/// Device.BeginInvokeOnMainThread queues all the work back on the UI thread, where the card
	/// views may be touched. The awaited task ends once the work is queued, not when it has run.
	/// </summary>
	private async void timer_Tick(object sender, EventArgs e)
	{

	    await Task.Run(() =>
		{
		    // needed so outstanding changes can be shown
		    Device.BeginInvokeOnMainThread(() =>
			{

			    // Sorteia as faces dos botões das extraFlag
			    int cartaParaRodar = new Random().Next(1, 22);

			    // Random.Next(1, 22) excludes its upper bound, so the chosen card number runs from
			    // 1 to 21, one per case below.
			    switch (cartaParaRodar )
			    {
				case 1:
				    // Spins a card unless it is matched (opacity 0.98) or sits at opacity 1 with
				    // an empty ClassId. So fresh cards (opacity 1, ClassId set) and missed ones
				    // (0.5) spin, and found pairs stay still. The markers are compared exactly
				    // with the same literals the tap handlers assign. RotateXTo animates RotationX
				    // to 360 over 2000 ms, and its task is not awaited.
				    if ((Carta1.Opacity != 0.98) && ((Carta1.Opacity != 1) || (Carta1.ClassId != ""))) 
					Carta1.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				// Cases 2 to 21 repeat the same test and animation for card N.
				case 2:
				    if ((Carta2.Opacity != 0.98) && ((Carta2.Opacity != 1) || (Carta2.ClassId != "")))
					Carta2.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 3:
				    if ((Carta3.Opacity != 0.98) && ((Carta3.Opacity != 1) || (Carta3.ClassId != "")))
					Carta3.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 4:
				    if ((Carta4.Opacity != 0.98) && ((Carta4.Opacity != 1) || (Carta4.ClassId != "")))
					Carta4.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 5:
				    if ((Carta5.Opacity != 0.98) && ((Carta5.Opacity != 1) || (Carta5.ClassId != "")))
					Carta5.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 6:
				    if ((Carta6.Opacity != 0.98) && ((Carta6.Opacity != 1) || (Carta6.ClassId != "")))
					Carta6.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 7:
				    if ((Carta7.Opacity != 0.98) && ((Carta7.Opacity != 1) || (Carta7.ClassId != "")))
					Carta7.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 8:
				    if ((Carta8.Opacity != 0.98) && ((Carta8.Opacity != 1) || (Carta8.ClassId != "")))
					Carta8.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 9:
				    if ((Carta9.Opacity != 0.98) && ((Carta9.Opacity != 1) || (Carta9.ClassId != "")))
					Carta9.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 10:
				    if ((Carta10.Opacity != 0.98) && ((Carta10.Opacity != 1) || (Carta10.ClassId != "")))
					Carta10.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 11:
				    if ((Carta11.Opacity != 0.98) && ((Carta11.Opacity != 1) || (Carta11.ClassId != "")))
					Carta11.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 12:
				    if ((Carta12.Opacity != 0.98) && ((Carta12.Opacity != 1) || (Carta12.ClassId != "")))
					Carta12.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 13:
				    if ((Carta13.Opacity != 0.98) && ((Carta13.Opacity != 1) || (Carta13.ClassId != "")))
					Carta13.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 14:
				    if ((Carta14.Opacity != 0.98) && ((Carta14.Opacity != 1) || (Carta14.ClassId != "")))
					Carta14.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 15:
				    if ((Carta15.Opacity != 0.98) && ((Carta15.Opacity != 1) || (Carta15.ClassId != "")))
					Carta15.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 16:
				    if ((Carta16.Opacity != 0.98) && ((Carta16.Opacity != 1) || (Carta16.ClassId != "")))
					Carta16.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 17:
				    if ((Carta17.Opacity != 0.98) && ((Carta17.Opacity != 1) || (Carta17.ClassId != "")))
					Carta17.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 18:
				    if ((Carta18.Opacity != 0.98) && ((Carta18.Opacity != 1) || (Carta18.ClassId != "")))
					Carta18.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 19:
				    if ((Carta19.Opacity != 0.98) && ((Carta19.Opacity != 1) || (Carta19.ClassId != "")))
					Carta19.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 20:
				    if ((Carta20.Opacity != 0.98) && ((Carta20.Opacity != 1) || (Carta20.ClassId != "")))
					Carta20.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

				case 21:
				    if ((Carta21.Opacity != 0.98) && ((Carta21.Opacity != 1) || (Carta21.ClassId != "")))
					Carta21.RotateXTo(360, 2000, Easing.CubicInOut);
				    break;

			    }


			    // Posiciona a bola do help
			    PosicionaBolaInicial2();
			    return;
			});
		});
	}

	// Coloca bola do help
	private async void PosicionaBolaInicial2()
	{
	    // Height stays -1 until the layout pass has sized gridFlags, so before layout nothing
	    // happens and the flag stays set for a later call.
	    if (flagCarregaJogo && (gridFlags.Height != -1))
	    {

		// Cleared before the await below, so a tick that arrives while the welcome alert is still
		// open finds the flag false and does not open a second alert.
		flagCarregaJogo = false;
		// Once the help image is visible it stays visible; later deals only clear the flag.
		if (!imageHelp.IsVisible)
		{

		    // Awaited, so the help image appears only after the alert is dismissed.
		    await DisplayAlert("", "Welcome to Flags World", "Ok");
		    // Sized to the current height of the extra-flag button, which only has a real value
		    // after layout, hence the Height check above.
		    imageHelp.HeightRequest = buttonExtraBalls.Height;
		    imageHelp.IsVisible = true;

		}
	    }
	}

	// Coloca bola do help
	private async void PosicionaBolaInicial()
	{
	    // Same check as PosicionaBolaInicial2 but with no alert; CarregaJogo calls this right
	    // after dealing. On the first deal, made in the constructor, the grid is not laid out yet,
	    // so the flag survives and the first timer tick shows the welcome alert instead.
	    if (flagCarregaJogo && (gridFlags.Height != -1))
	    {

		flagCarregaJogo = false;
		if (!imageHelp.IsVisible)
		{

		    imageHelp.HeightRequest = buttonExtraBalls.Height;
		    imageHelp.IsVisible = true;

		}
	    }
	}

	/// <summary>
	/// Writes the current level and extra-flag count; it is called after each change to either
	/// value.
	/// </summary>
	void PersisteSettings()
	{
	    prefs.SaveLevel(saldo.ToString(), extraFlag.ToString());
	}

	/// <summary>
	/// Deals a new board: 14 different countries, 7 on two cards and 7 on one card. Each card's
	/// ClassId names the slot it is checked against: its twin, or for a card without a pair the
	/// next such card. Counters stay as they are.
	/// </summary>
	private void CarregaJogo()
	{
	    // Na primeira vez carrega os arquivos e, nos mesmos índices, os nomes dos países
	    if (nomesArquivosPaises == null)
	    {
		// 243 slots, one per country number 0..242; index 39 is never assigned and stays null.
		nomesArquivosPaises = new string[243];
		// Same length, so one country index addresses both arrays.
		paisesComPar = new string[nomesArquivosPaises.Length];
		PopulaNomesPaises();
		// Strips the extension, e.g. "Brazil.png" becomes "Brazil"; null entries are skipped and
		// stay null.
		for (int i = 0; i < nomesArquivosPaises.Length; i++)
		    if (nomesArquivosPaises[i] != null)
			paisesComPar[i] = nomesArquivosPaises[i].Replace(".png", "");
	    }

	    // One generator drives this deal's country draw (14 distinct non-null indices in random
	    // order, so index 39 is never drawn) and the slot shuffle.
	    Random sorteio = new Random();

	    // Sorteia 14 países entre os índices preenchidos
	    int[] paises = Enumerable.Range(0, nomesArquivosPaises.Length).Where(i => nomesArquivosPaises[i] != null).OrderBy(i => sorteio.Next()).Take(14).ToArray();

	    // Embaralha os 21 slots: os 14 primeiros levam os 7 pares, os 7 últimos os países sem par,
	    // em ordem de carta para que cada um aponte para o seguinte
	    posicoesPaises = Enumerable.Range(0, 21).OrderBy(i => sorteio.Next()).ToArray();
	    // Sorts only entries 14..20 (start 14, length 7), the single slots, in ascending order;
	    // entries 0..13 keep their random order. Example: a tail of 18, 2, 9, 20, 7, 15, 10
	    // becomes 2, 7, 9, 10, 15, 18, 20.
	    Array.Sort(posicoesPaises, 14, 7);

	    // Rebuilt each deal; the loop fills all 21 entries, since posicoesPaises holds each of
	    // 0..20 exactly once.
	    posicoesNomesPaises = new int[21];
	    for (int k = 0; k < 21; k++)
	    {
		// k walks the shuffled order, and slot is the card it places.
		int slot = posicoesPaises[k];
		// Target slot: for k < 14, k ^ 1 flips the lowest bit and pairs entry 0 with 1, 2 with 3
		// and so on, so twins point at each other; for k >= 14 each single points at the next
		// single, and entry 20 wraps to 14, closing a cycle. Example: posicoesPaises[0..1] = 5, 12
		// gives card 6 ClassId "12" and card 13 ClassId "5"; with the sorted tail above, slot 2
		// points to 7 and slot 20 back to 2.
		int slotConferido = (k < 14) ? posicoesPaises[k ^ 1] : posicoesPaises[(k == 20) ? 14 : k + 1];
		// k / 2 maps entries 0..13 to countries 0..6, two entries each; k - 7 maps entries 14..20
		// to countries 7..13, one each. The 14 drawn countries thus give 7 pairs and 7 singles.
		posicoesNomesPaises[slot] = paises[(k < 14) ? k / 2 : k - 7];

		// Slot s belongs to the XAML element named "Carta" + (s + 1); the cast requires that
		// element to be an Image.
		Image carta = (Image)FindByName("Carta" + (slot + 1));
		// The file name string is used as the image source.
		carta.Source = nomesArquivosPaises[posicoesNomesPaises[slot]];
		// Opacity 1 with a non-empty ClassId marks a card as in play for the timer and the tap
		// handlers; any 0.98 or 0.5 marker from the previous board is cleared here.
		carta.Opacity = 1;
		// A non-empty ClassId is what lets this card's tap handler act.
		carta.ClassId = slotConferido.ToString();
	    }

	    // Posiciona a bola do help, sem o alerta de boas-vindas
	    flagCarregaJogo = true;
	    // If the grid is already laid out, this clears flagCarregaJogo at once without an alert;
	    // otherwise a later timer tick handles it.
	    PosicionaBolaInicial();
	}

	/// <summary>
	/// Fills the file-name table once, from CarregaJogo. Indices are assigned explicitly rather
	/// than in sequence: 139 and 239 are set out of alphabetical order, 39 is skipped, and each
	/// other index in 0..242 gets a distinct name.
	/// </summary>
	private void PopulaNomesPaises()
	{
	    // Nomes na ordem do aquivo da lista
	    nomesArquivosPaises[0] = "Afghanistan.png"; //Index: 0
	    nomesArquivosPaises[1] = "AfricanUnion.png"; //Index: 1
	    nomesArquivosPaises[2] = "Albania.png"; //Index: 2
	    nomesArquivosPaises[3] = "Algeria.png"; //Index: 3
	    nomesArquivosPaises[4] = "AmericanSamoa.png"; //Index: 4
	    nomesArquivosPaises[5] = "Andorra.png"; //Index: 5
	    nomesArquivosPaises[6] = "Angola.png"; //Index: 6
	    nomesArquivosPaises[7] = "Anguilla.png"; //Index: 7
	    nomesArquivosPaises[8] = "Antarctica.png"; //Index: 8
	    nomesArquivosPaises[9] = "AntiguaeBarbuda.png"; //Index: 9
	    nomesArquivosPaises[10] = "ArabLeague.png"; //Index: 10
	    nomesArquivosPaises[11] = "Argentina.png"; //Index: 11
	    nomesArquivosPaises[12] = "Armenia.png"; //Index: 12
	    nomesArquivosPaises[13] = "Aruba.png"; //Index: 13
	    nomesArquivosPaises[14] = "ASEAN.png"; //Index: 14
	    nomesArquivosPaises[15] = "Australia.png"; //Index: 15
	    nomesArquivosPaises[16] = "Austria.png"; //Index: 16
	    nomesArquivosPaises[17] = "Azerbaijan.png"; //Index: 17
	    nomesArquivosPaises[18] = "Bahamas.png"; //Index: 18
	    nomesArquivosPaises[19] = "Bahrain.png"; //Index: 19
	    nomesArquivosPaises[20] = "Bangladesh.png"; //Index: 20
	    nomesArquivosPaises[21] = "Barbados.png"; //Index: 21
	    nomesArquivosPaises[22] = "Belarus.png"; //Index: 22
	    nomesArquivosPaises[23] = "Belgium.png"; //Index: 23
	    nomesArquivosPaises[24] = "Belize.png"; //Index: 24
	    nomesArquivosPaises[25] = "Benin.png"; //Index: 25
	    nomesArquivosPaises[26] = "Bermuda.png"; //Index: 26
	    nomesArquivosPaises[27] = "Bhutan.png"; //Index: 27
	    nomesArquivosPaises[28] = "Bolivia.png"; //Index: 28
	    nomesArquivosPaises[29] = "BosniaeHerzegovina.png"; //Index: 29
	    nomesArquivosPaises[30] = "Botswana.png"; //Index: 30
	    nomesArquivosPaises[31] = "Brazil.png"; //Index: 31
	    nomesArquivosPaises[32] = "Brunei.png"; //Index: 32
	    nomesArquivosPaises[33] = "Bulgaria.png"; //Index: 33
	    nomesArquivosPaises[34] = "BurkinaFaso.png"; //Index: 34
	    nomesArquivosPaises[35] = "Burundi.png"; //Index: 35
	    nomesArquivosPaises[36] = "Cambodja.png"; //Index: 36
	    nomesArquivosPaises[37] = "Cameroon.png"; //Index: 37
	    nomesArquivosPaises[38] = "Canada.png"; //Index: 38
	    // With index 39 left empty, the null checks in CarregaJogo keep this gap out of the game.
	    nomesArquivosPaises[40] = "CapeVerde.png"; //Index: 40 - Index: 39 Desconhecido
	    nomesArquivosPaises[41] = "CARICOM.png"; //Index: 41
	    nomesArquivosPaises[42] = "CaymanIslands.png"; //Index: 42
	    nomesArquivosPaises[43] = "CentralAfricanRepublic.png"; //Index: 43
	    nomesArquivosPaises[44] = "Chad.png"; //Index: 44
	    nomesArquivosPaises[45] = "Chile.png"; //Index: 45
	    nomesArquivosPaises[46] = "China.png"; //Index: 46
	    nomesArquivosPaises[47] = "CIS.png"; //Index: 47
	    nomesArquivosPaises[48] = "Colombia.png"; //Index: 48
	    nomesArquivosPaises[49] = "Commonwealth.png"; //Index: 49
	    nomesArquivosPaises[50] = "Comoros.png"; //Index: 50
	    nomesArquivosPaises[51] = "CongoBrazzaville.png"; //Index: 51
	    nomesArquivosPaises[52] = "CongoKinshasa.png"; //Index: 52
	    nomesArquivosPaises[53] = "CookIslands.png"; //Index: 53
	    nomesArquivosPaises[54] = "CostaRica.png"; //Index: 54
	    nomesArquivosPaises[55] = "CotedIvoire.png"; //Index: 55
	    nomesArquivosPaises[56] = "Croatia.png"; //Index: 56
	    nomesArquivosPaises[57] = "Cuba.png"; //Index: 57
	    nomesArquivosPaises[58] = "Cyprus.png"; //Index: 58
	    nomesArquivosPaises[59] = "CzechRepublic.png"; //Index: 59
	    nomesArquivosPaises[60] = "Denmark.png"; //Index: 60
	    nomesArquivosPaises[61] = "Djibouti.png"; //Index: 61
	    nomesArquivosPaises[62] = "Dominica.png"; //Index: 62
	    nomesArquivosPaises[63] = "DominicanRepublic.png"; //Index: 63
	    nomesArquivosPaises[64] = "Ecuador.png"; //Index: 64
	    nomesArquivosPaises[65] = "Egypt.png"; //Index: 65
	    nomesArquivosPaises[66] = "ElSalvador.png"; //Index: 66
	    nomesArquivosPaises[67] = "England.png"; //Index: 67
	    nomesArquivosPaises[68] = "EquatorialGuinea.png"; //Index: 68
	    nomesArquivosPaises[69] = "Eritrea.png"; //Index: 69
	    nomesArquivosPaises[70] = "Estonia.png"; //Index: 70
	    nomesArquivosPaises[71] = "Ethiopia.png"; //Index: 71
	    nomesArquivosPaises[72] = "EuropeanUnion.png"; //Index: 72
	    nomesArquivosPaises[73] = "Faroes.png"; //Index: 73
	    nomesArquivosPaises[74] = "Fiji.png"; //Index: 74
	    nomesArquivosPaises[75] = "Finland.png"; //Index: 75
	    nomesArquivosPaises[76] = "France.png"; //Index: 76
	    nomesArquivosPaises[77] = "Gabon.png"; //Index: 77
	    nomesArquivosPaises[78] = "Gambia.png"; //Index: 78
	    nomesArquivosPaises[79] = "Georgia.png"; //Index: 79
	    nomesArquivosPaises[80] = "Germany.png"; //Index: 80
	    nomesArquivosPaises[139] = "Ghana.png"; //Index: 139
	    nomesArquivosPaises[81] = "Gibraltar.png";
	    nomesArquivosPaises[82] = "Greece.png";
	    nomesArquivosPaises[83] = "Greenland.png";
	    nomesArquivosPaises[84] = "Grenada.png";
	    nomesArquivosPaises[85] = "Guadeloupe.png";
	    nomesArquivosPaises[86] = "Guam.png";
	    nomesArquivosPaises[87] = "Guatemala.png";
	    nomesArquivosPaises[88] = "Guernsey.png";
	    nomesArquivosPaises[89] = "GuineaBissau.png";
	    nomesArquivosPaises[90] = "Guinea.png";
	    nomesArquivosPaises[91] = "Guyana.png";
	    nomesArquivosPaises[92] = "Haiti.png";
	    nomesArquivosPaises[93] = "Honduras.png";
	    nomesArquivosPaises[94] = "HongKong.png";
	    nomesArquivosPaises[95] = "Hungary.png";
	    nomesArquivosPaises[96] = "Iceland.png";
	    nomesArquivosPaises[97] = "India.png";
	    nomesArquivosPaises[98] = "Indonesia.png";
	    nomesArquivosPaises[99] = "Iran.png";
	    nomesArquivosPaises[100] = "Iraq.png";
	    nomesArquivosPaises[101] = "Ireland.png";
	    nomesArquivosPaises[102] = "IslamicConference.png";
	    nomesArquivosPaises[103] = "IsleofMan.png";
	    nomesArquivosPaises[104] = "Israel.png";
	    nomesArquivosPaises[105] = "Italy.png";
	    nomesArquivosPaises[106] = "Jamaica.png";
	    nomesArquivosPaises[107] = "Japan.png";
	    nomesArquivosPaises[108] = "Jersey.png";
	    nomesArquivosPaises[109] = "Jordan.png";
	    nomesArquivosPaises[110] = "Kazakhstan.png";
	    nomesArquivosPaises[111] = "Kenya.png";
	    nomesArquivosPaises[112] = "Kiribati.png";
	    nomesArquivosPaises[113] = "Kosovo.png";
	    nomesArquivosPaises[114] = "Kuwait.png";
	    nomesArquivosPaises[115] = "Kyrgyzstan.png";
	    nomesArquivosPaises[116] = "Laos.png";
	    nomesArquivosPaises[117] = "Latvia.png";
	    nomesArquivosPaises[118] = "Lebanon.png";
	    nomesArquivosPaises[119] = "Lesotho.png";
	    nomesArquivosPaises[120] = "Liberia.png";
	    nomesArquivosPaises[121] = "Libya.png";
	    nomesArquivosPaises[122] = "Liechtenstein.png";
	    nomesArquivosPaises[123] = "Lithuania.png";
	    nomesArquivosPaises[124] = "Luxembourg.png";
	    nomesArquivosPaises[125] = "Macao.png";
	    nomesArquivosPaises[126] = "Macedonia.png";
	    nomesArquivosPaises[127] = "Madagascar.png";
	    nomesArquivosPaises[128] = "Malawi.png";
	    nomesArquivosPaises[129] = "Malaysia.png";
	    nomesArquivosPaises[130] = "Maldives.png";
	    nomesArquivosPaises[131] = "Mali.png";
	    nomesArquivosPaises[132] = "Malta.png";
	    nomesArquivosPaises[133] = "MarshallIslands.png";
	    nomesArquivosPaises[134] = "Martinique.png";
	    nomesArquivosPaises[135] = "Mauritania.png";
	    nomesArquivosPaises[136] = "Mauritius.png";
	    nomesArquivosPaises[137] = "Mexico.png";
	    nomesArquivosPaises[138] = "Micronesia.png";
	    nomesArquivosPaises[140] = "Moldova.png"; //Index: 140
	    nomesArquivosPaises[141] = "Monaco.png"; //Index: 141
	    nomesArquivosPaises[142] = "Mongolia.png"; //Index: 142
	    nomesArquivosPaises[143] = "Montenegro.png"; //Index: 143
	    nomesArquivosPaises[144] = "Montserrat.png"; //Index: 144
	    nomesArquivosPaises[145] = "Morocco.png"; //Index: 145
	    nomesArquivosPaises[146] = "Mozambique.png"; //Index: 146
	    nomesArquivosPaises[147] = "Myanmar.png"; //Index: 147
	    nomesArquivosPaises[148] = "Namibia.png"; //Index: 148
	    nomesArquivosPaises[149] = "NATO.png"; //Index: 149
	    nomesArquivosPaises[150] = "Nauru.png"; //Index: 150
	    nomesArquivosPaises[151] = "Nepal.png"; //Index: 151
	    nomesArquivosPaises[152] = "NetherlandsAntilles.png"; //Index: 152
	    nomesArquivosPaises[153] = "Netherlands.png"; //Index: 153
	    nomesArquivosPaises[154] = "NewCaledonia.png"; //Index: 154
	    nomesArquivosPaises[155] = "NewZealand.png"; //Index: 155
	    nomesArquivosPaises[156] = "Nicaragua.png"; //Index: 156
	    nomesArquivosPaises[157] = "Niger.png"; //Index: 157
	    nomesArquivosPaises[158] = "Nigeria.png"; //Index: 158
	    nomesArquivosPaises[159] = "NorthKorea.png"; //Index: 159
	    nomesArquivosPaises[160] = "NorthernCyprus.png"; //Index: 160
	    nomesArquivosPaises[161] = "NorthernIreland.png"; //Index: 161
	    nomesArquivosPaises[162] = "Norway.png"; //Index: 162
	    nomesArquivosPaises[163] = "OlimpicMovement.png"; //Index: 163
	    nomesArquivosPaises[164] = "Oman.png"; //Index: 164
	    nomesArquivosPaises[165] = "OPEC.png"; //Index: 165
	    nomesArquivosPaises[166] = "Pakistan.png"; //Index: 166
	    nomesArquivosPaises[167] = "Palestine.png"; //Index: 167
	    nomesArquivosPaises[168] = "Panama.png"; //Index: 168
	    nomesArquivosPaises[169] = "PapuaNewGuinea.png"; //Index: 169
	    nomesArquivosPaises[170] = "Paraguay.png"; //Index: 170
	    nomesArquivosPaises[171] = "Peru.png"; //Index: 171
	    nomesArquivosPaises[172] = "Philippines.png"; //Index: 172
	    nomesArquivosPaises[173] = "Poland.png"; //Index: 173
	    nomesArquivosPaises[174] = "Portugal.png"; //Index: 174
	    nomesArquivosPaises[175] = "PuertoRico.png"; //Index: 175
	    nomesArquivosPaises[176] = "Qatar.png"; //Index: 176
	    nomesArquivosPaises[177] = "RedCross.png"; //Index: 177
	    nomesArquivosPaises[178] = "Reunion.png"; //Index: 178
	    nomesArquivosPaises[179] = "Romania.png"; //Index: 179
	    nomesArquivosPaises[180] = "RussianFederation.png"; //Index: 180
	    nomesArquivosPaises[239] = "Rwanda.png"; //Index: 239
	    nomesArquivosPaises[181] = "SaintLucia.png";
	    nomesArquivosPaises[182] = "Samoa.png";
	    nomesArquivosPaises[183] = "SanMarino.png";
	    nomesArquivosPaises[184] = "SaoTomeePrincipe.png";
	    nomesArquivosPaises[185] = "SaudiArabia.png";
	    nomesArquivosPaises[186] = "Scotland.png";
	    nomesArquivosPaises[187] = "Senegal.png";
	    nomesArquivosPaises[188] = "Serbia.png";
	    nomesArquivosPaises[189] = "Seychelles.png";
	    nomesArquivosPaises[190] = "SierraLeone.png";
	    nomesArquivosPaises[191] = "Singapore.png";
	    nomesArquivosPaises[192] = "Slovakia.png";
	    nomesArquivosPaises[193] = "Slovenia.png";
	    nomesArquivosPaises[194] = "SolomonIslands.png";
	    nomesArquivosPaises[195] = "Somalia.png";
	    nomesArquivosPaises[196] = "Somaliland.png";
	    nomesArquivosPaises[197] = "SouthAfrica.png";
	    nomesArquivosPaises[198] = "SouthKorea.png";
	    nomesArquivosPaises[199] = "Spain.png";
	    nomesArquivosPaises[200] = "SriLanka.png";
	    nomesArquivosPaises[201] = "StKittseNevis.png";
	    nomesArquivosPaises[202] = "StVincentetheGrenadines.png";
	    nomesArquivosPaises[203] = "Sudan.png";
	    nomesArquivosPaises[204] = "Suriname.png";
	    nomesArquivosPaises[205] = "Swaziland.png";
	    nomesArquivosPaises[206] = "Sweden.png";
	    nomesArquivosPaises[207] = "Switzerland.png";
	    nomesArquivosPaises[208] = "Syria.png";
	    nomesArquivosPaises[209] = "Tahiti.png";
	    nomesArquivosPaises[210] = "Taiwan.png";
	    nomesArquivosPaises[211] = "Tajikistan.png";
	    nomesArquivosPaises[212] = "Tanzania.png";
	    nomesArquivosPaises[213] = "Thailand.png";
	    nomesArquivosPaises[214] = "TimorLeste.png";
	    nomesArquivosPaises[215] = "Togo.png";
	    nomesArquivosPaises[216] = "Tonga.png";
	    nomesArquivosPaises[217] = "TrinidadeTobago.png";
	    nomesArquivosPaises[218] = "Tunisia.png";
	    nomesArquivosPaises[219] = "Turkey.png";
	    nomesArquivosPaises[220] = "Turkmenistan.png";
	    nomesArquivosPaises[221] = "TurksandCaicosIslands.png";
	    nomesArquivosPaises[222] = "Tuvalu.png";
	    nomesArquivosPaises[223] = "Uganda.png";
	    nomesArquivosPaises[224] = "Ukraine.png";
	    nomesArquivosPaises[225] = "UnitedArabEmirates.png";
	    nomesArquivosPaises[226] = "UnitedKingdom.png";
	    nomesArquivosPaises[227] = "UnitedNations.png";
	    nomesArquivosPaises[228] = "UnitedStatesofAmerica.png";
	    nomesArquivosPaises[229] = "Uruguay.png";
	    nomesArquivosPaises[230] = "Uzbekistan.png";
	    nomesArquivosPaises[231] = "Vanuatu.png";
	    nomesArquivosPaises[232] = "VaticanCity.png";
	    nomesArquivosPaises[233] = "Venezuela.png";
	    nomesArquivosPaises[234] = "VietNam.png";
	    nomesArquivosPaises[235] = "VirginIslandsBritish.png";
	    nomesArquivosPaises[236] = "VirginIslandsUS.png";
	    nomesArquivosPaises[237] = "Wales.png";
	    nomesArquivosPaises[238] = "WesternSahara.png";
	    nomesArquivosPaises[240] = "Yemen.png";
	    nomesArquivosPaises[241] = "Zambia.png";
	    // 242 is the last index of the 243-entry array.
	    nomesArquivosPaises[242] = "Zimbabwe.png";
	}

	/// <summary>
	/// Called after each match and not awaited. It plays the first sound on every call, but closes
	/// the board only when contadorPares has reached 7. Because the tap handler regains control at
	/// the first await here (the alert), the handler clears its ClassIds before CarregaJogo
	/// redeals, so those clears cannot erase cards of the new board.
	/// </summary>
	private async void Ganhou()
	{

	    // Cálculo do Bonus
	    int qtdBonus = 0;

	    // Toca som do fim da partida
	    DependencyService.Get<IAudio>().PlayAudioFile("ColocaPedraMesa.wav");


	    // Seven matches complete a board, since each deal has seven pairs and a matched pair's
	    // ClassIds are cleared. When counts are carried over a refresh, 7 can be reached before
	    // every pair on the current board is found.
	    if (contadorPares == 7)
	    {

		// Toca som 
		DependencyService.Get<IAudio>().PlayAudioFile("Ganhou.wav");


		// Zera contador de pares encontrados
		contadorPares = 0;

		// Avança o nível
		if (saldo < 7) 
		{
		    // Capped at 7: from 7 upward the level no longer changes. Example: level 6 becomes 7,
		    // and the alert below then takes the "stay in last level" branch even though the level
		    // just rose.
		    saldo ++;
		    PersisteSettings();
		}


		// The bonus shown in the alert equals the level for levels 1 to 7; any other level leaves
		// it at 0.
		switch (saldo)
		{
		    case 1:
			qtdBonus = 1;
			break;

		    case 2:
			qtdBonus = 2;
			break;

		    case 3:
			qtdBonus = 3;
			break;

		    case 4:
			qtdBonus = 4;
			break;

		    case 5:
			qtdBonus = 5;
			break;

		    case 6:
			qtdBonus = 6;
			break;

		    case 7:
			qtdBonus = 7;
			break;
		}

		// Atualiza texto do saldo do jogador
		textBlockLevel.Text = saldo.ToString();


		// Incrementa Bonus
		extraFlag += (int)saldo;
		// The grant added is the level itself, e.g. level 3 adds 3 extra flags; saved again
		// because extraFlag changed.
		PersisteSettings();


		// Reinicia o nivel
		if (saldo < 7)
		    await DisplayAlert("", "You pass to level " + saldo.ToString() + "\nYou gain " + qtdBonus.ToString() + " extra Flags", "Ok");
		else
		    await DisplayAlert("", "You stay in last level " + saldo.ToString() +"\nBut you gain " + qtdBonus.ToString() + " extra Flags", "Ok");

		// Runs only after the alert is closed; the new deal starts with contadorPares at 0 and
		// numeroTentativas unchanged.
		CarregaJogo();
	    }



	}

	/// <summary>
	/// Tap on card 1, slot 0. Its ClassId names the slot it is checked against; once the ClassId is
	/// empty the card has been played, and further taps do nothing.
	/// </summary>
	private async void Carta1_Tap(object sender, EventArgs e)
	{
	    // Only this card's ClassId is tested; the target card is updated below whatever its own
	    // state.
	    if (Carta1.ClassId != "")
	    {
		// The card at the slot that ClassId names
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta1.ClassId) + 1));

		// Match rule: the names at this slot and at the target slot are equal only when both show
		// the same country index, which holds for twins. A single card's target shows another
		// single country, and all names in the table differ, so a single card always takes the
		// miss branch.
		if (paisesComPar[posicoesNomesPaises[0]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta1.ClassId))]])
		{

		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[0]] + "_" + paisesComPar[posicoesNomesPaises[0]].Replace(" ", "")+ ".wav");
		    // 0.98 marks a found pair; timer_Tick stops flipping cards at this opacity.
		    Carta1.Opacity = 0.98;
		    // Both cards get the marker. The file played just above is the image file name plus
		    // "_", the country name and ".wav", e.g. "Brazil.png_Brazil.wav".
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    // A miss adds one to the running count. The miss sound's name joins a fixed prefix,
		    // the target's file name and this card's country name, e.g. prefix +
		    // "_Chile.png_Brazil.wav".
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_"   + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta1.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[0]].Replace(" ", "")     + ".wav");
		    // 0.5 marks a missed attempt; timer_Tick keeps flipping cards at this opacity.
		    Carta1.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;


		}

		// Clearing both ClassIds takes both cards out of play. For a single card this also retires
		// its target, so the next single in the cycle cannot be tapped either. The closing sound
		// is this card's own file name plus ".wav", e.g. "Brazil.png.wav".
		cartaConferida.ClassId = "";
		Carta1.ClassId = "";


		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[0]] + ".wav");


	    }
	}

	/// <summary>
	/// Card 2's handler: the same steps as Carta1_Tap, with the fixed slot 1 selecting its country
	/// and its ClassId selecting the target card.
	/// </summary>
	private async void Carta2_Tap(object sender, EventArgs e)
	{
	    if (Carta2.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta2.ClassId) + 1));

		// posicoesNomesPaises[1] is card 2's own country; a ClassId of "14" would compare it with
		// slot 14, the element Carta15.
		if (paisesComPar[posicoesNomesPaises[1]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta2.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[1]] + "_" + paisesComPar[posicoesNomesPaises[1]].Replace(" ", "") + ".wav");
		    cartaConferida.Opacity = 0.98;
		    Carta2.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta2.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[1]].Replace(" ", "") + ".wav");
		    cartaConferida.Opacity = 0.5;
		    Carta2.Opacity = 0.5;
		}

		Carta2.ClassId = "";
		cartaConferida.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[1]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 3, slot 2: the same match-or-miss flow, marker assignment and ClassId clearing as
	/// Carta1_Tap.
	/// </summary>
	private async void Carta3_Tap(object sender, EventArgs e)
	{
	    if (Carta3.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta3.ClassId) + 1));

		// Slot 2 is compared with the slot in Carta3.ClassId; for a twin that slot holds the same
		// country index, so the names match.
		if (paisesComPar[posicoesNomesPaises[2]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta3.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[2]] + "_" + paisesComPar[posicoesNomesPaises[2]].Replace(" ", "") + ".wav");
		    Carta3.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta3.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[2]].Replace(" ", "") + ".wav");
		    Carta3.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta3.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[2]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 4, slot 3: behaves like Carta1_Tap, and only while its ClassId is non-empty.
	/// </summary>
	private async void Carta4_Tap(object sender, EventArgs e)
	{
	    if (Carta4.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta4.ClassId) + 1));

		// Example: if posicoesNomesPaises[3] and the target entry are both 31, the two names are
		// equal and the pair is counted.
		if (paisesComPar[posicoesNomesPaises[3]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta4.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[3]] + "_" + paisesComPar[posicoesNomesPaises[3]].Replace(" ", "") + ".wav");
		    Carta4.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta4.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[3]].Replace(" ", "") + ".wav");
		    Carta4.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta4.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[3]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 5, slot 4: the same steps as Carta1_Tap; a match also calls Ganhou, which may redeal
	/// the board.
	/// </summary>
	private async void Carta5_Tap(object sender, EventArgs e)
	{
	    if (Carta5.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta5.ClassId) + 1));

		// Slot 4 against its target; singles point at a different single country, so they land in
		// the miss branch.
		if (paisesComPar[posicoesNomesPaises[4]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta5.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[4]] + "_" + paisesComPar[posicoesNomesPaises[4]].Replace(" ", "") + ".wav");
		    Carta5.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta5.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[4]].Replace(" ", "") + ".wav");
		    Carta5.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta5.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[4]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 6, slot 5: the same match-or-miss flow as Carta1_Tap; the target card is looked up by
	/// name from its ClassId.
	/// </summary>
	private async void Carta6_Tap(object sender, EventArgs e)
	{
	    if (Carta6.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta6.ClassId) + 1));

		// With ClassId "12", the target is slot 12 and the element Carta13, found by adding one to
		// the parsed slot.
		if (paisesComPar[posicoesNomesPaises[5]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta6.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[5]] + "_" + paisesComPar[posicoesNomesPaises[5]].Replace(" ", "") + ".wav");
		    Carta6.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta6.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[5]].Replace(" ", "") + ".wav");
		    Carta6.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta6.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[5]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 7, slot 6: mirrors Carta1_Tap; a match resets numeroTentativas and a miss increments
	/// it.
	/// </summary>
	private async void Carta7_Tap(object sender, EventArgs e)
	{
	    if (Carta7.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta7.ClassId) + 1));

		// Country of slot 6 against the country of the slot named by this card's ClassId.
		if (paisesComPar[posicoesNomesPaises[6]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta7.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[6]] + "_" + paisesComPar[posicoesNomesPaises[6]].Replace(" ", "") + ".wav");
		    Carta7.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta7.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[6]].Replace(" ", "") + ".wav");
		    Carta7.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta7.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[6]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 8, slot 7: the same flow as Carta1_Tap; after either outcome both ClassIds are cleared,
	/// so the card stops responding.
	/// </summary>
	private async void Carta8_Tap(object sender, EventArgs e)
	{
	    if (Carta8.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta8.ClassId) + 1));

		// Slot 7 is compared with its target slot; Int16 is enough because ClassId only ever holds
		// 0 to 20.
		if (paisesComPar[posicoesNomesPaises[7]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta8.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[7]] + "_" + paisesComPar[posicoesNomesPaises[7]].Replace(" ", "") + ".wav");
		    Carta8.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta8.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[7]].Replace(" ", "") + ".wav");
		    Carta8.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta8.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[7]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 9, slot 8: the same steps as Carta1_Tap, including the closing sound named after this
	/// card's own file.
	/// </summary>
	private async void Carta9_Tap(object sender, EventArgs e)
	{
	    if (Carta9.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta9.ClassId) + 1));

		// Slot 8 against its target; equal names occur only for the twin placed by CarregaJogo.
		if (paisesComPar[posicoesNomesPaises[8]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta9.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[8]] + "_" + paisesComPar[posicoesNomesPaises[8]].Replace(" ", "") + ".wav");
		    Carta9.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta9.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[8]].Replace(" ", "") + ".wav");
		    Carta9.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta9.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[8]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 10, slot 9: the same match-or-miss flow as Carta1_Tap.
	/// </summary>
	private async void Carta10_Tap(object sender, EventArgs e)
	{
	    if (Carta10.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta10.ClassId) + 1));

		// posicoesNomesPaises[9] gives card 10's country index, which is compared by name with the
		// target's.
		if (paisesComPar[posicoesNomesPaises[9]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta10.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[9]] + "_" + paisesComPar[posicoesNomesPaises[9]].Replace(" ", "") + ".wav");
		    Carta10.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta10.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[9]].Replace(" ", "") + ".wav");
		    Carta10.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta10.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[9]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 11, slot 10: behaves like Carta1_Tap; its ClassId was set by the deal to its twin or to
	/// the next single slot.
	/// </summary>
	private async void Carta11_Tap(object sender, EventArgs e)
	{
	    if (Carta11.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta11.ClassId) + 1));

		// Slot 10 against its target, e.g. a sorted single tail of 2, 7, 10 sends slot 7 to 10 and
		// slot 10 onward to the next single.
		if (paisesComPar[posicoesNomesPaises[10]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta11.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[10]] + "_" + paisesComPar[posicoesNomesPaises[10]].Replace(" ", "") + ".wav");
		    Carta11.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta11.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[10]].Replace(" ", "") + ".wav");
		    Carta11.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta11.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[10]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 12, slot 11: the same flow as Carta1_Tap, marking both cards with 0.98 or 0.5.
	/// </summary>
	private async void Carta12_Tap(object sender, EventArgs e)
	{
	    if (Carta12.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta12.ClassId) + 1));

		// Country at slot 11 against the country at the slot in this card's ClassId.
		if (paisesComPar[posicoesNomesPaises[11]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta12.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[11]] + "_" + paisesComPar[posicoesNomesPaises[11]].Replace(" ", "") + ".wav");
		    Carta12.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta12.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[11]].Replace(" ", "") + ".wav");
		    Carta12.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta12.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[11]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 13, slot 12: mirrors Carta1_Tap; in the deal example from CarregaJogo, its ClassId "5"
	/// points back to card 6.
	/// </summary>
	private async void Carta13_Tap(object sender, EventArgs e)
	{
	    if (Carta13.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta13.ClassId) + 1));

		// Slot 12 against its target; a twin shows the same country index, so the names match.
		if (paisesComPar[posicoesNomesPaises[12]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta13.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[12]] + "_" + paisesComPar[posicoesNomesPaises[12]].Replace(" ", "") + ".wav");
		    Carta13.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta13.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[12]].Replace(" ", "") + ".wav");
		    Carta13.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta13.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[12]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 14, slot 13: the same steps as Carta1_Tap.
	/// </summary>
	private async void Carta14_Tap(object sender, EventArgs e)
	{
	    if (Carta14.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta14.ClassId) + 1));

		// posicoesNomesPaises[13] is card 14's country, compared with the target slot's country by
		// name.
		if (paisesComPar[posicoesNomesPaises[13]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta14.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[13]] + "_" + paisesComPar[posicoesNomesPaises[13]].Replace(" ", "") + ".wav");
		    Carta14.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta14.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[13]].Replace(" ", "") + ".wav");
		    Carta14.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta14.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[13]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 15, slot 14: the same match-or-miss flow as Carta1_Tap.
	/// </summary>
	private async void Carta15_Tap(object sender, EventArgs e)
	{
	    if (Carta15.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta15.ClassId) + 1));

		// Slot 14 against the slot in Carta15.ClassId; the target is always another card, never
		// this one.
		if (paisesComPar[posicoesNomesPaises[14]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta15.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[14]] + "_" + paisesComPar[posicoesNomesPaises[14]].Replace(" ", "") + ".wav");
		    Carta15.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta15.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[14]].Replace(" ", "") + ".wav");
		    Carta15.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta15.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[14]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 16, slot 15: behaves like Carta1_Tap, and only while its ClassId is non-empty.
	/// </summary>
	private async void Carta16_Tap(object sender, EventArgs e)
	{
	    if (Carta16.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta16.ClassId) + 1));

		// Country at slot 15 against the target's country; only twins share a country index.
		if (paisesComPar[posicoesNomesPaises[15]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta16.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[15]] + "_" + paisesComPar[posicoesNomesPaises[15]].Replace(" ", "") + ".wav");
		    Carta16.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta16.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[15]].Replace(" ", "") + ".wav");
		    Carta16.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta16.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[15]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 17, slot 16: the same flow as Carta1_Tap; a match may trigger Ganhou's redeal once
	/// seven pairs are counted.
	/// </summary>
	private async void Carta17_Tap(object sender, EventArgs e)
	{
	    if (Carta17.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta17.ClassId) + 1));

		// Slot 16 compared with the slot named in this card's ClassId.
		if (paisesComPar[posicoesNomesPaises[16]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta17.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[16]] + "_" + paisesComPar[posicoesNomesPaises[16]].Replace(" ", "") + ".wav");
		    Carta17.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta17.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[16]].Replace(" ", "") + ".wav");
		    Carta17.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta17.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[16]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 18, slot 17: mirrors Carta1_Tap, including the miss sound built from the target's file
	/// name.
	/// </summary>
	private async void Carta18_Tap(object sender, EventArgs e)
	{
	    if (Carta18.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta18.ClassId) + 1));

		// posicoesNomesPaises[17] against the entry for the target slot.
		if (paisesComPar[posicoesNomesPaises[17]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta18.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[17]] + "_" + paisesComPar[posicoesNomesPaises[17]].Replace(" ", "") + ".wav");
		    Carta18.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta18.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[17]].Replace(" ", "") + ".wav");
		    Carta18.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta18.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[17]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 19, slot 18: the same steps as Carta1_Tap.
	/// </summary>
	private async void Carta19_Tap(object sender, EventArgs e)
	{
	    if (Carta19.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta19.ClassId) + 1));

		// Slot 18 against its target; a single card's target is the next single slot in ascending
		// order.
		if (paisesComPar[posicoesNomesPaises[18]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta19.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[18]] + "_" + paisesComPar[posicoesNomesPaises[18]].Replace(" ", "") + ".wav");
		    Carta19.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta19.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[18]].Replace(" ", "") + ".wav");
		    Carta19.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta19.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[18]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 20, slot 19: the same match-or-miss flow as Carta1_Tap.
	/// </summary>
	private async void Carta20_Tap(object sender, EventArgs e)
	{
	    if (Carta20.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta20.ClassId) + 1));
		// Country at slot 19 against the country at its target slot.
		if (paisesComPar[posicoesNomesPaises[19]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta20.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[19]] + "_" + paisesComPar[posicoesNomesPaises[19]].Replace(" ", "") + ".wav");
		    Carta20.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta20.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[19]].Replace(" ", "") + ".wav");
		    Carta20.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta20.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[19]] + ".wav");

	    }
	}

	/// <summary>
	/// Card 21, slot 20, the highest slot: the same steps as Carta1_Tap.
	/// </summary>
	private async void Carta21_Tap(object sender, EventArgs e)
	{
	    if (Carta21.ClassId != "")
	    {
		Image cartaConferida = (Image)FindByName("Carta" + (Int16.Parse(Carta21.ClassId) + 1));

		// Slot 20 against its target; if slot 20 is the last single, the deal pointed it back at
		// the lowest single slot.
		if (paisesComPar[posicoesNomesPaises[20]] == paisesComPar[posicoesNomesPaises[(Int16.Parse(Carta21.ClassId))]])
		{
		    // Reseta as qtd de tentativas
		    numeroTentativas = 0;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som que acertou

		    // Toca gravação com nomes das flags inferiores
		    DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[20]] + "_" + paisesComPar[posicoesNomesPaises[20]].Replace(" ", "") + ".wav");
		    Carta21.Opacity = 0.98;
		    cartaConferida.Opacity = 0.98;

		    // Soma os pares encontrados
		    contadorPares++;

		    // Confere se ganhou
		    Ganhou();

		}
		else
		{
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();
		    // Toca som 
		    DependencyService.Get<IAudio>().PlayAudioFile("AmbulanceSpotGermanFullAmbulance_" + nomesArquivosPaises[posicoesNomesPaises[(Int16.Parse(Carta21.ClassId))]] + "_" + paisesComPar[posicoesNomesPaises[20]].Replace(" ", "") + ".wav");
		    Carta21.Opacity = 0.5;
		    cartaConferida.Opacity = 0.5;
		}

		cartaConferida.ClassId = "";
		Carta21.ClassId = "";

		// Toca gravação com nomes das flags
		DependencyService.Get<IAudio>().PlayAudioFile(nomesArquivosPaises[posicoesNomesPaises[20]] + ".wav");

	    }
	}

	/// <summary>
	/// Spends one extra flag after confirmation. The flag is charged as one more miss in
	/// numeroTentativas and deducted from extraFlag; the board itself is not changed.
	/// </summary>
	private async void buttonExtraBalls_Click(object sender, EventArgs e)
	{

	    // Count left after spending, e.g. 5 extra flags leaves 4; a negative value means none are
	    // held.
	    int restExtraFlag = extraFlag - 1;
	    if (restExtraFlag < 0) 
		await DisplayAlert("Extra Flag", "There is no extra flag", "Ok");

	    if (restExtraFlag >= 0)
	    {
		// DisplayAlert returns true for its accept button and false for cancel; here accept is
		// labelled "No" and cancel "Yes", so false means the player agreed.
		var answer = await DisplayAlert("", "Add 1 extra flag\nWill rest " + restExtraFlag.ToString() + " after add.", "No", "Yes");

		if (answer == false)
		{



		    // Spending a flag shows up on the display as one more miss.
		    numeroTentativas++;
		    textBlockNumberTemptives.Text = numeroTentativas.ToString();


		    // Decremented and saved only on the "Yes" path; the dialog already showed the
		    // resulting count.
		    extraFlag--;
		    PersisteSettings();
		}
	    }
	}

	/// <summary>
	/// Asks for confirmation, then sets the level, the extra flags and the pair count to 0, saves,
	/// and deals a fresh board; numeroTentativas and its label are left as they are.
	/// </summary>
	private async void buttonReset_Click(object sender, EventArgs e)
	{
	    // The buttons are swapped as in buttonExtraBalls_Click: false from DisplayAlert is the
	    // "Yes" choice.
	    var answer = await DisplayAlert("Reset Game", "Are you sure\nWill rest 0 extra ball", "No", "Yes");
	    if (answer == false)
	    {

		// Zera contador de pares encontrados
		contadorPares = 0;

		saldo = 0;
		extraFlag = 0;
		// Saved at once, so a restart also begins at level 0 with no extra flags.
		PersisteSettings();

		// Atualiza texto do saldo do jogador
		textBlockLevel.Text = saldo.ToString();

		// Reinicia o nivel
		CarregaJogo();
	    }

	}

	/// <summary>
	/// Redeals without touching saldo, extraFlag, contadorPares or numeroTentativas, so pairs found
	/// on the old board still count toward the seven that Ganhou waits for.
	/// </summary>
	private void buttonRefresh_Click(object sender, EventArgs e)
	{
	    CarregaJogo();
	}

	private void imageHelp_Tapped(object sender, EventArgs e)
	{

	    // Opens a fixed web address through the platform's URI handler; no game state changes.
	    Device.OpenUri(new Uri("http://apps.example/flagsworld"));


	}


    }

}
