/*
 * Reads data files embedded in the app assembly and turns them into model objects: JSON into
 * PretensionOptions and CSV rows into a list of BeltPitch records. One lazily created instance is
 * shared, and each resource name is built from the assembly name plus a Data folder prefix.
 */
using ValsaVik.Pretension.Calculator.Models;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using CsvHelper;
using System.Linq;
using System.Collections.Generic;

namespace ValsaVik.Pretension.Calculator.Services
{
        public class DataService
    {
        private string _assemblyName;
        /// <summary>
        /// The assembly name is looked up on first use and cached in the field.
        /// </summary>
        public string AssemblyName => _assemblyName ?? (
                _assemblyName = typeof(App).GetTypeInfo().Assembly.GetName().Name);

        public Stream OpenResourceFile(string filename)
        {
            var typeInfo = typeof(App).GetTypeInfo();
            var assembly = typeInfo.Assembly;
            // For assembly name X and file BeltPitch.csv the resource name is
            // X.Data.BeltPitch.csv; a name with no match makes GetManifestResourceStream return
            // null.
            return assembly.GetManifestResourceStream(
                      string.Format("{0}.Data.{1}", AssemblyName, filename));
        }

        public string ReadTextFromResourceFile(string filename)
        {
            // Disposing the reader also closes the resource stream.
            using (var reader = new StreamReader(OpenResourceFile(filename)))
            {
                return reader.ReadToEnd();
            }
        }

        private static DataService _instance;
        public static DataService Instance
        {
            // Created on first access; the private constructor leaves this property as the only
            // way to get an instance.
            get { return _instance ?? (_instance = new DataService()); }
        }

        private DataService()
        {

        }

        public PretensionOptions LoadOptions ()
        {
            return JsonConvert.DeserializeObject<PretensionOptions> (ReadTextFromResourceFile("PretensionOptions.json"));
        }

        public IList<BeltPitch> LoadBeltPitches ()
        {
            using (var txtStream = new StreamReader (OpenResourceFile ("BeltPitch.csv")))
            using (var csv = new CsvReader (txtStream))
            {
                // BeltPitch.csv is comma separated whatever the current culture's list separator.
                csv.Configuration.Delimiter = ",";
                // ToList reads every row before the reader and stream are disposed.
                return csv.GetRecords<BeltPitch> ().ToList ();
            }
        }
    }
}
