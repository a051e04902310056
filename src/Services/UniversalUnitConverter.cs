/*
 * Stores multiplication factors between named units in a nested dictionary keyed by source unit,
 * then target unit. One lazily created instance is shared; Register stores a factor and Convert
 * multiplies by it.
 */
using System;
using System.Collections.Generic;

namespace ValsaVik.Pretension.Calculator.Services{
    public class UniversalUnitConverter{
        private IDictionary<string, IDictionary<string,float>> _converters;

        private UniversalUnitConverter ()
        {
            _converters = new Dictionary<string, IDictionary<string, float>> ();

        }

        private static UniversalUnitConverter _instance;
        public static UniversalUnitConverter Instance
        {
            get {
                return _instance ?? (_instance = new UniversalUnitConverter ());
            }
        }

        /// <summary>
        /// Registering the same pair again replaces its factor. Only the given direction is stored,
        /// so the reverse conversion needs its own call.
        /// </summary>
        public void Register(string fromUnit, string toUnit, float scale){
            if (!_converters.ContainsKey (fromUnit))
                _converters.Add (fromUnit, new Dictionary<string,float>());

            var infoFrom = _converters [fromUnit];
            if (!infoFrom.ContainsKey (toUnit))
                infoFrom.Add (toUnit, scale);
            else
                infoFrom [toUnit] = scale;

        }

        public float Convert(float number, string fromUnit, string toUnit){
            // An unregistered unit pair throws KeyNotFoundException. Example: with factor 25.4
            // registered from in to mm, 2 converts to 50.8.
            float scale = _converters [fromUnit] [toUnit];
            return (number * scale);

        }

    }

}
