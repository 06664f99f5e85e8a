namespace ShiftingApp.ViewModels
{
    /// <summary>
    /// The binding context AboutPage.xaml creates; the page reads none of its members.
    /// </summary>
    public class AboutViewModel
    {
    }
}
