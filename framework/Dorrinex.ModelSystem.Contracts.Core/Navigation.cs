using System;
using System.Collections.Generic;

namespace Dorrinex.ModelSystem.Contracts.Core
{
    /// <summary>
    /// Adresse, unter der der Host eine Ansicht (Konstruktor) oder ihren Einsprung (Methode) aufruft.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = true)]
    public sealed class NavigationAttribute : Attribute
    {
        public string Uri { get; set; }

        /// <summary>Der Bereich des Hosts, in dem die Ansicht erscheint (<see cref="ViewNames"/>).</summary>
        public string PreferredView { get; set; }
    }

    /// <summary>
    /// Die Bereiche des Hosts.
    /// </summary>
    public static class ViewNames
    {
        public const string ContentView = "ContentView";
    }

    /// <summary>
    /// Bietet die Auswahldialoge des Hosts unter ihrem Namen an (etwa "MandantKanzlei").
    /// </summary>
    public interface IObjectPickerProvider
    {
        IEnumerable<string> PickerNames { get; }

        ObjectPicker GetPicker(string name);
    }

    /// <summary>
    /// Ein Auswahldialog des Hosts. Nach <see cref="ShowDialog"/> liefert <see cref="GetMultiSelectionMember"/>
    /// je gewähltem Objekt den Wert eines Merkmals, in der Reihenfolge der Auswahl.
    /// </summary>
    public abstract class ObjectPicker
    {
        /// <summary>Mehrere Objekte auf einmal wählbar.</summary>
        public bool MultiSelectMode { get; set; }

        /// <summary>True bei Übernahme, False bei Abbruch.</summary>
        public abstract bool? ShowDialog(IntPtr owner);

        public abstract int GetSelectionCount();

        public abstract IEnumerable<object> GetMultiSelectionMember(string member);
    }
}
