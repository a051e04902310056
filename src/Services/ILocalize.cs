/*
 * Declares a contract for reading and changing the current culture.
 */
using System.Globalization;

namespace ValsaVik.Pretension.Calculator.Services
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
        void SetLocale(CultureInfo ci);
    }
}
