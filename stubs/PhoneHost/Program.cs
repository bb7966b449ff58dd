// Entry point of the phone stand-in: hands each typed line to Telefone.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace PhoneHost
{

    static class Program
    {
	static void Main()
	{
	    Telefone telefone = new Telefone(Console.Out);
	    telefone.MostraTela();

	    // As linhas chegam por outra thread; enquanto nenhuma chega a thread principal segue rodando
	    BlockingCollection<string> linhas = new BlockingCollection<string>();
	    new Thread(() =>
		{
		    string lida;
		    while ((lida = Console.ReadLine()) != null)
			linhas.Add(lida);
		    linhas.CompleteAdding();
		}) { IsBackground = true }.Start();

	    string linha;
	    do
	    {
		while (!linhas.TryTake(out linha) && !linhas.IsCompleted)
		    telefone.Roda(TimeSpan.FromMilliseconds(50));
	    }
	    while (linha != null && telefone.Executa(linha));
	}
    }

}
