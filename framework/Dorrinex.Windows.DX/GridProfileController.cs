/*
 * Stores profile settings for each grid in a dictionary keyed by the GridControl instance. Each
 * setter calls Hole to fetch that grid's entry, or create it, and then writes one field. The
 * setters can therefore be called in any order. A setting that was never set for a grid keeps its
 * default: false for the flags and null for the right's project and name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid;

namespace Dorrinex.Windows.DX
{
    /// <summary>
    /// Ergänzt Grids um gespeicherte Ansichten (Profile): je Grid, ob Profile und die erweiterte Filterung angeboten
    /// werden und unter welchem Recht globale Ansichten stehen. <see cref="GridProfileLoaded"/> meldet ein geladenes Profil.
    /// </summary>
    public class GridProfileController : Component
    {
        /// <summary>
        /// Holds one entry per grid instance. Hole adds the entry the first time any setter is
        /// called for that grid.
        /// </summary>
        private readonly Dictionary<GridControl, Einstellungen> _Grids = new Dictionary<GridControl, Einstellungen>();

        public GridProfileController()
        {
        }

        /// <summary>
        /// Adding the controller to the designer container means the container disposes it together
        /// with the form. A null container is allowed and just skips the registration.
        /// </summary>
        public GridProfileController(IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>Ordner für den Export der Daten; leer: der Standardordner.</summary>
        public string CustomExportDataLocation { get; set; }

        public event EventHandler<GridProfileLoadedEventArgs> GridProfileLoaded;

        public void SetEnableProfiles(GridControl grid, bool value)
        {
            Hole(grid).EnableProfiles = value;
        }

        public void SetShowExtendedFiltering(GridControl grid, bool value)
        {
            Hole(grid).ShowExtendedFiltering = value;
        }

        public void SetGlobaleAnsichten_Recht_Projekt(GridControl grid, string value)
        {
            Hole(grid).RechtProjekt = value;
        }

        public void SetGlobaleAnsichten_Recht_Rechtname(GridControl grid, string value)
        {
            Hole(grid).Rechtname = value;
        }

        /// <summary>
        /// Returns the grid's existing entry, or stores and returns a new entry whose fields all
        /// hold their defaults.
        /// </summary>
        private Einstellungen Hole(GridControl grid)
        {
            Einstellungen einstellungen;
            if (!_Grids.TryGetValue(grid, out einstellungen))
                _Grids[grid] = einstellungen = new Einstellungen();
            return einstellungen;
        }

        private sealed class Einstellungen
        {
            public bool EnableProfiles;
            public bool ShowExtendedFiltering;
            public string RechtProjekt;
            public string Rechtname;
        }

        /// <summary>
        /// Carries the grid whose profile was loaded to the handlers of GridProfileLoaded.
        /// </summary>
        public class GridProfileLoadedEventArgs : EventArgs
        {
            public GridProfileLoadedEventArgs(GridControl grid)
            {
                Grid = grid;
            }

            public GridControl Grid { get; private set; }
        }
    }
}
