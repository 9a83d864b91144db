/*
 * Data classes for an office's organisational units, and for groups that extend a unit with the
 * GUIDs of their member units.
 */
using System;
using System.Collections.Generic;
using WeldeVia.Definitions.Enums;

namespace WeldeVia.Definitions
{
    /// <summary>
    /// Eine Organisationseinheit (Niederlassung) der Kanzlei für CPM.
    /// </summary>
    public class CPMBusinessUnit
    {
        /// <summary>
        /// Both identifiers are nullable, so a unit can exist before it has either one.
        /// </summary>
        public Guid? GUID { get; set; }

        public Guid? ExternalId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public Rechtsform Rechtsform { get; set; }

        public Adresse Adresse { get; set; }

        public string Telefon { get; set; }

        public string Fax { get; set; }

        public string EMail { get; set; }
    }

    /// <summary>
    /// Eine Gruppe von Organisationseinheiten.
    /// </summary>
    public class CPMBusinessUnitGroup : CPMBusinessUnit
    {
        /// <summary>
        /// Starts as an empty list, so adding members needs no null check unless the setter assigns
        /// null.
        /// </summary>
        public List<Guid> BusinessUnits { get; set; } = new List<Guid>();
    }
}
