using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Business.Beratung.VisualReports;
using Newtonsoft.Json;

namespace Suite.Start
{
    /// <summary>
    /// <c>mr &lt;method&gt; key=value ... [out=file]</c>: the host's part for the monthly reporting (009). Creates
    /// <see cref="DataMonatsreporting"/>, sets the properties named, calls the method with the string arguments named
    /// after its parameters and writes the data contract (or the method's result) as JSON to a file; prints its path.
    /// With <c>updateTile(s)=True</c> the SDN stand-in takes the portal tiles.
    /// </summary>
    internal static class MonatsreportingVerb
    {
        internal static int Run(Arguments args)
        {
            // Tiles go to the portal: the SDN stand-in answers while the method runs.
            bool tiles = new[] { "updateTile", "updateTiles" }.Any(k => string.Equals(args.Get(k), bool.TrueString, StringComparison.OrdinalIgnoreCase));
            using (tiles ? SdnStandIn.Start() : null)
                return Call(new DataMonatsreporting(), args, "mr.json");
        }

        /// <summary>
        /// Sets the entry object's properties from the arguments, calls the method named by the first word and writes
        /// the object (for a bool result) or the result as JSON.
        /// </summary>
        internal static int Call(object entry, Arguments args, string defaultFile)
        {
            if (args.Words.Count == 0)
            {
                Console.WriteLine("Methods: " + string.Join(", ", entry.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => !m.IsSpecialName).Select(m => m.Name).Distinct()));
                return 1;
            }
            foreach (var property in entry.GetType().GetProperties().Where(p => p.CanWrite && p.GetSetMethod() != null && args.Values.ContainsKey(p.Name)))
                property.SetValue(entry, Convert(args.Values[property.Name], property.PropertyType));

            var method = entry.GetType().GetMethods()
                .Where(m => m.Name == args.Words[0] && m.GetParameters().All(p => p.ParameterType == typeof(string) && (args.Values.ContainsKey(p.Name) || p.IsOptional)))
                .OrderByDescending(m => m.GetParameters().Count(p => args.Values.ContainsKey(p.Name)))
                .FirstOrDefault();
            if (method == null)
            {
                Console.Error.WriteLine("No method {0} with string parameters among the arguments.", args.Words[0]);
                return 1;
            }
            object result = method.Invoke(entry, method.GetParameters().Select(p => (object)args.Get(p.Name)).ToArray());

            string file = Path.GetFullPath(args.Get("out", defaultFile));
            File.WriteAllText(file, JsonConvert.SerializeObject(result is bool ? entry : result, Formatting.Indented));
            Console.WriteLine(file);
            return result is bool && !(bool)result ? 2 : 0;
        }

        private static object Convert(string value, Type type)
        {
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
