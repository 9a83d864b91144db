using System;

namespace Common.App.Global.Elster.ElsterVdb
{
    public partial class BrmControl
    {
        private void repositoryItemSpinEdit1_ValueChanged(object sender, EventArgs e)
        {
            // Die rote Markierung der Zeilen hängt am Veranlagungsjahr (gridView1_RowStyle): neu zeichnen.
            this.gridControl1.Invalidate();
        }
    }
}
