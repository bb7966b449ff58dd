using Xamarin.Forms;

namespace CalraNex
{

    /// <summary>
    /// The start: the phone creates App and shows its MainPage.
    /// </summary>
    public class App : Application
    {
	public App()
	{
	    MainPage = new Page1();
	}
    }

}
