using System.Collections.Generic;

namespace ValsaVik.Pretension.Calculator.Models
{
    /// <summary>
    /// The choices of the pretension page's pickers, read from PretensionOptions.json.
    /// </summary>
    public class PretensionOptions
    {
        public IList<string> Cords { get; set; }
        public IList<string> BeltWidths { get; set; }
        public IList<string> FreeSpans { get; set; }
        public IList<string> Forces { get; set; }
    }
}
