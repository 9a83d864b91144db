using Common.App.Global.Online.MigrationDashboard.Helpers;
using Dorrinex.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using WeldeVia;
using WeldeVia.Definitions;
using WeldeVia.SDN;
using WeldeVia.SDN.Api.Info.LibraryApplication;
using WeldeVia.SDN.Api.Info.LibraryApplication.Allgemein;
using WeldeVia.SDN.Api.Info.Modele.Onlineapps;
using WeldeVia.SDN.Api.Version1.LibraryApplication;
using WeldeVia.SDN.Api.Version1.LibraryApplication.Allgemein;
using System.Windows.Forms;
using ColumnView = DevExpress.XtraGrid.Views.Grid.ColumnView;

namespace Common.App.Global.Online.MigrationDashboard
{
    /// <summary>
    /// Takes no arguments and returns nothing; subscribers get no information about which preview
    /// is requested.
    /// </summary>
    public delegate void ButtonClickShowPreview(); // delegate
}
