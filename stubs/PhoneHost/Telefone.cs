// Stand-in for the phone: Android or iOS with Xamarin.Forms' platform renderers can't run here,
// so this console program does the phone's part and no more: the main thread, the
// animation ticker, layout at a phone's size, taps, alerts, opening an address and the speaker,
// which prints the name of each sound.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using CalraNex;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{

    public class Telefone : IPlatformServices
    {
	// O que foi pedido à thread principal
	readonly BlockingCollection<Action> fila = new BlockingCollection<Action>();
	readonly int threadPrincipal = Environment.CurrentManagedThreadId;
	readonly Queue<AlertArguments> alertas = new Queue<AlertArguments>();
	static TextWriter saida;

	public App App { get; }

	static Telefone()
	{
	    DependencyService.Register<ISystemResourcesProvider, Recursos>();
	    DependencyService.Register<IAudio, AltoFalante>();
	}

	/// <summary>
	/// Starts the app on this thread, which becomes the main thread, and lays the page out.
	/// </summary>
	public Telefone(TextWriter saidaTela)
	{
	    saida = saidaTela;
	    Device.PlatformServices = this;
	    SynchronizationContext.SetSynchronizationContext(new ContextoPrincipal());
	    MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (pagina, alerta) =>
		{
		    if (pagina != App.MainPage)
			return;
		    alertas.Enqueue(alerta);
		    saida.WriteLine("alert: " + (alerta.Title == "" ? "" : alerta.Title + ": ") + alerta.Message.Replace("\n", " / ") + " " + Botoes(alerta));
		});

	    App = new App();
	    // Como os renderers fazem
	    App.MainPage.IsPlatformEnabled = true;
	    foreach (VisualElement elemento in App.MainPage.Descendants().OfType<VisualElement>())
		elemento.IsPlatformEnabled = true;
	    App.MainPage.Layout(new Rectangle(0, 0, 360, 640));
	    Roda(TimeSpan.Zero);
	}

	static string Botoes(AlertArguments alerta)
	{
	    return (alerta.Accept == null ? "" : "[" + alerta.Accept + "] ") + "[" + alerta.Cancel + "]";
	}

	/// <summary>
	/// Runs what is queued to the main thread for the given time, or what is ready for a zero time.
	/// </summary>
	public void Roda(TimeSpan tempo)
	{
	    Stopwatch relogio = Stopwatch.StartNew();
	    Action acao;
	    while (fila.TryTake(out acao, tempo > relogio.Elapsed ? tempo - relogio.Elapsed : TimeSpan.Zero))
		acao();
	}

	/// <summary>
	/// Runs one typed line and prints the screen; false for quit.
	/// </summary>
	public bool Executa(string linha)
	{
	    string[] palavras = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	    if (palavras.Length == 0)
		return true;
	    if (palavras[0] == "quit")
		return false;

	    if (alertas.Count > 0)
	    {
		// A linha aperta o botão do alerta que ela nomeia
		AlertArguments alerta = alertas.Peek();
		string botao = linha.Trim();
		if (botao != alerta.Accept && botao != alerta.Cancel)
		{
		    saida.WriteLine("the alert waits for " + Botoes(alerta));
		    return true;
		}
		alertas.Dequeue();
		alerta.SetResult(botao == alerta.Accept);
	    }
	    else if (palavras[0] == "wait" && palavras.Length == 2)
		Roda(TimeSpan.FromSeconds(double.Parse(palavras[1], CultureInfo.InvariantCulture)));
	    else
	    {
		string nome = palavras[0] switch
		{
		    "tap" when palavras.Length == 2 => "Carta" + palavras[1],
		    "extra" => "buttonExtraBalls",
		    "refresh" => "buttonRefresh",
		    "reset" => "buttonReset",
		    "help" => "imageHelp",
		    _ => null
		};
		View view = nome == null ? null : App.MainPage.FindByName<View>(nome);
		if (view == null || !view.IsVisible)
		{
		    saida.WriteLine("nothing to tap: commands are tap N (1 to 21), extra, refresh, reset, help, wait S, quit");
		    return true;
		}
		foreach (TapGestureRecognizer toque in view.GestureRecognizers.OfType<TapGestureRecognizer>())
		    toque.SendTapped(view);
	    }

	    Roda(TimeSpan.Zero);
	    MostraTela();
	    return true;
	}

	/// <summary>
	/// Prints the labels, the 21 cards in 7 rows of 3 (file, opacity where not 1, turn where not 0)
	/// and whether the help image shows.
	/// </summary>
	public void MostraTela()
	{
	    Page pagina = App.MainPage;
	    saida.WriteLine("level " + pagina.FindByName<Label>("textBlockLevel").Text + "  attempts " + pagina.FindByName<Label>("textBlockNumberTemptives").Text);
	    for (int linha = 0; linha < 7; linha++)
	    {
		string texto = "";
		for (int n = linha * 3 + 1; n <= linha * 3 + 3; n++)
		{
		    Image carta = pagina.FindByName<Image>("Carta" + n);
		    string celula = n + " " + (carta.Source as FileImageSource)?.File;
		    if (carta.Opacity != 1)
			celula += " " + carta.Opacity.ToString(CultureInfo.InvariantCulture);
		    if (carta.RotationX != 0)
			celula += " rx=" + (int)carta.RotationX;
		    texto += celula.PadRight(40);
		}
		saida.WriteLine(texto.TrimEnd());
	    }
	    saida.WriteLine("help " + (pagina.FindByName<Image>("imageHelp").IsVisible ? "shown" : "hidden"));
	}

	// A thread principal do telefone

	public bool IsInvokeRequired => Environment.CurrentManagedThreadId != threadPrincipal;

	public void BeginInvokeOnMainThread(Action action)
	{
	    fila.Add(action);
	}

	public Ticker CreateTicker()
	{
	    return new Relogio();
	}

	public void OpenUriAction(Uri uri)
	{
	    saida.WriteLine("open " + uri);
	}

	public Assembly[] GetAssemblies()
	{
	    return AppDomain.CurrentDomain.GetAssemblies();
	}

	// Tamanhos simples para o layout
	public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
	{
	    return new SizeRequest(new Size(40, 40));
	}

	public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

	// Nada da página pede estes
	public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotImplementedException();
	public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotImplementedException();
	public Color GetNamedColor(string name) => throw new NotImplementedException();
	public string RuntimePlatform => throw new NotImplementedException();
	public string GetHash(string input) => throw new NotImplementedException();
	public string GetMD5Hash(string input) => throw new NotImplementedException();
	public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotImplementedException();
	public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotImplementedException();
	public void QuitApplication() => throw new NotImplementedException();

	// Continuações de await voltam para a thread principal, como no telefone
	class ContextoPrincipal : SynchronizationContext
	{
	    public override void Post(SendOrPostCallback d, object state)
	    {
		Device.BeginInvokeOnMainThread(() => d(state));
	    }
	}

	// Passos das animações, a cada 16 ms, na thread principal
	class Relogio : Ticker
	{
	    Timer timer;

	    protected override void EnableTimer()
	    {
		timer = new Timer(_ => Device.BeginInvokeOnMainThread(() => SendSignals()), null, 0, 16);
	    }

	    protected override void DisableTimer()
	    {
		timer?.Dispose();
	    }
	}

	class Recursos : ISystemResourcesProvider
	{
	    public IResourceDictionary GetSystemResources()
	    {
		return new ResourceDictionary();
	    }
	}

	// O alto-falante: escreve o nome de cada som
	class AltoFalante : IAudio
	{
	    public void PlayAudioFile(string fileName)
	    {
		saida.WriteLine("audio " + fileName);
	    }
	}
    }

}
