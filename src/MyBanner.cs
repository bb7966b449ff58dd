using Xamarin.Forms;

namespace CalraNex
{

    /// <summary>
    /// Stand-in for the ad banner at the head of the page: the ad service behind it is not
    /// rebuilt here, so this stays an empty view.
    /// </summary>
    public class MyBanner : View
    {
    }

}
