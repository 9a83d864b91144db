/*
 * Declares a callback type that takes no arguments and returns nothing, so any method with that
 * shape can be assigned to it.
 */
using Common.App.Global.Online.MigrationDashboard.Helpers;
using Dorrinex.Diagnostics;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using WeldeVia;
using WeldeVia.Definitions;
using System.Windows.Forms;

namespace Common.App.Global.Online.MigrationDashboard
{
    public delegate void ButtonClickShowPreview(); // delegate
}
