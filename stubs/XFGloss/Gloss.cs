// Stand-in for the XFGloss library, which is not served: it holds the background gradient that
// the pages set in XAML and draws nothing.
using System.Collections.Generic;
using Xamarin.Forms;

namespace XFGloss
{
    public static class ContentPageGloss
    {
        public static readonly BindableProperty BackgroundGradientProperty =
            BindableProperty.CreateAttached("BackgroundGradient", typeof(Gradient), typeof(ContentPage), null);
    }

    [ContentProperty(nameof(GradientSteps))]
    public class Gradient : BindableObject
    {
        public static readonly BindableProperty RotationProperty =
            BindableProperty.Create(nameof(Rotation), typeof(int), typeof(Gradient), 0);

        public int Rotation
        {
            get { return (int)GetValue(RotationProperty); }
            set { SetValue(RotationProperty, value); }
        }

        public IList<GradientStep> GradientSteps { get; } = new List<GradientStep>();
    }

    public class GradientStep : BindableObject
    {
        public static readonly BindableProperty StepColorProperty =
            BindableProperty.Create(nameof(StepColor), typeof(Color), typeof(GradientStep), Color.Default);

        public static readonly BindableProperty StepPercentageProperty =
            BindableProperty.Create(nameof(StepPercentage), typeof(double), typeof(GradientStep), 0.0);

        public Color StepColor
        {
            get { return (Color)GetValue(StepColorProperty); }
            set { SetValue(StepColorProperty, value); }
        }

        public double StepPercentage
        {
            get { return (double)GetValue(StepPercentageProperty); }
            set { SetValue(StepPercentageProperty, value); }
        }
    }
}
