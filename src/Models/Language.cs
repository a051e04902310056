/*
 * Pairs the name shown in the language picker with the culture it applies.
 */
using System.Globalization;

namespace ValsaVik.Pretension.Calculator.Models
{
    public class Language
    {
        public string Name { get; set; }
        public CultureInfo Culture { get; set; }
    }
}
