namespace Threading.UI.WPF
{
    public partial class App
    {
    }
}
