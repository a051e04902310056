using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ValsaVik.Pretension.Calculator.Pages
{
    public partial class PretensionPage : ContentPage
    {
      

    }
}
