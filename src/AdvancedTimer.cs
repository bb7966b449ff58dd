using System;
using System.Timers;
using Xamarin.Forms;

[assembly: Dependency(typeof(CalraNex.AdvancedTimer))]
namespace CalraNex
{

    /// <summary>
    /// Calls the handler every interval ms, on a thread of its own; again and again when autoReset.
    /// </summary>
    public class AdvancedTimer : IAdvancedTimer
    {
	Timer timer;

	public void InitTimer(int interval, EventHandler e, bool autoReset)
	{
	    timer = new Timer(interval);
	    timer.AutoReset = autoReset;
	    timer.Elapsed += (sender, args) => e(sender, args);
	}

	public void StartTimer()
	{
	    timer.Start();
	}
    }

}
