/*
 * Edits the options of a tax representation authorisation. The constructor that takes an
 * IVollmacht stores it, and the Load handler copies its exclusions, flags and validity dates into
 * the controls. GetOptionen reads the controls back into a new VollmachtOptionsModell. The
 * validity radio group decides which date editors are enabled and which dates GetOptionen reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Dorrinex.Configuration;

namespace Common.App.Global.Elster.ElsterVdb
{
	public partial class VdbAnzeigeBerechtigungDialog : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Source authorisation. It is null after the parameterless constructor, and then the
		/// controls keep their designer defaults.
		/// </summary>
		private WeldeVia.Definitions.IVollmacht _Vollmacht;

		public VdbAnzeigeBerechtigungDialog()
		{
			InitializeComponent();
		}

		public VdbAnzeigeBerechtigungDialog(WeldeVia.Definitions.IVollmacht vollmacht)
			: this()
		{
			_Vollmacht = vollmacht;
		}

		private void FülleControls()
		{
			if (_Vollmacht is null)
				return;

			// Ausschluss is a comma-separated list of item values, and each piece is used
			// unchanged as a key into the list's Items. For example, "Umsatzsteuer,Lohnsteuer"
			// checks two entries.
			if (!string.IsNullOrEmpty(_Vollmacht.Ausschluss))
			{
				foreach (String value in _Vollmacht.Ausschluss.Split(','))
					checkedListBoxControl1.Items[value].CheckState = CheckState.Checked;
			}
			chkUntervollmacht.Checked = _Vollmacht.UntervollmachtenMoeglich;

			chkEntgegennahmeSteuerbescheide.Checked = _Vollmacht.EntgegennahmeSteuerbescheide;
			chkEntgegennahmeMahnungen.Checked = _Vollmacht.EntgegennahmeMahnungen;
			chkDivaTeilnahme.Checked = _Vollmacht.DivaTeilnahme;

			chkUnbeschraenkteAbrufbefugnis.Checked = _Vollmacht.UnbeschraenkteAbrufbefugnis;

			// A start date plus an end date selects option 2, and a start date alone selects
			// option 1. Without a start date the group keeps its designer default 0, the unlimited
			// option.
			if (_Vollmacht.GueltigVon.HasValue && _Vollmacht.Gueltigkeitsdauer.HasValue)
			{
				rgGueltigkeitVollmacht.SelectedIndex = 2;
				txtGueltigAb2.DateTime = _Vollmacht.GueltigVon.Value;
				txtGueltigBis.DateTime = _Vollmacht.Gueltigkeitsdauer.Value;
			}
			else if (_Vollmacht.GueltigVon.HasValue && !_Vollmacht.Gueltigkeitsdauer.HasValue)
			{
				rgGueltigkeitVollmacht.SelectedIndex = 1;
				txtGueltigAb.DateTime = _Vollmacht.GueltigVon.Value;
			}
			// Only true forces index 0; false or null leaves the current selection.
			if (_Vollmacht.ErloeschenVollmacht == true)
				rgDeletePreviousAuthorisation.SelectedIndex = 0;
		}

		private void VdbAnzeigeBerechtigungDialog_Load(object sender, EventArgs e)
		{
			if (_Vollmacht != null)
				FülleControls();
			// Reads an integer from todebug.ini, section "Early Access", default 0. Any non-zero
			// value enables the DIVA checkbox; 0 leaves it as the designer set it.
			if (Dorrinex.Configuration.IniAccess.GetLokalenWert("Early Access", " VVWDIVA", 0, "todebug.ini", false) != 0)
			{
				chkDivaTeilnahme.Enabled = true;
			}

		}
		public VollmachtOptionsModell GetOptionen()
		{
			VollmachtOptionsModell vollmachtOptionen = new VollmachtOptionsModell();
			vollmachtOptionen.AusschlussSteuerartenUndVerfahren = new List<string>();
			// Collects the item Values, the short keys such as "Feststellungsverfahren", not the
			// displayed descriptions. These are the same strings FülleControls looks up.
			foreach (var item in this.checkedListBoxControl1.Items.Where(i => i.CheckState == CheckState.Checked))
				vollmachtOptionen.AusschlussSteuerartenUndVerfahren.Add(item.Value.ToString());
			vollmachtOptionen.UntervollmachtenMoeglich = chkUntervollmacht.Checked;
			vollmachtOptionen.BVEntgegennahmeSteuerbescheide = chkEntgegennahmeSteuerbescheide.Checked;
			vollmachtOptionen.BVEntgegennahmeMahnungen = chkEntgegennahmeMahnungen.Checked;
			vollmachtOptionen.DivaTeilnahme = chkDivaTeilnahme.Checked;
			vollmachtOptionen.UnbeschraenkteAbrufbefugnis = chkUnbeschraenkteAbrufbefugnis.Checked;

			// Index 0 sets neither date. Index 1 reads only txtGueltigAb, and index 2 reads
			// txtGueltigAb2 and txtGueltigBis.
			switch (this.rgGueltigkeitVollmacht.SelectedIndex)
			{
				case 1:
					vollmachtOptionen.VollmachtsDauerVon = this.txtGueltigAb.DateTime; break;
				case 2:
					vollmachtOptionen.VollmachtsDauerVon = this.txtGueltigAb2.DateTime;
					vollmachtOptionen.VollmachtsDauerBis = this.txtGueltigBis.DateTime; break;
			}

			// Option 1, which limits the lapse to this representative, yields false.
			vollmachtOptionen.ErloeschenVollmacht = (this.rgDeletePreviousAuthorisation.SelectedIndex == 0);
			return vollmachtOptionen;
		}

		/// <summary>
		/// Each option enables only its own editors and clears the text of the editors it disables.
		/// Option 2 clears only txtGueltigAb, so dates already in txtGueltigAb2 and txtGueltigBis
		/// stay.
		/// </summary>
		private void rgValidationUnlimited_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (rgGueltigkeitVollmacht.SelectedIndex == 0)
			{
				txtGueltigAb.Enabled = false;
				txtGueltigAb2.Enabled = false;
				txtGueltigBis.Enabled = false;
				txtGueltigAb.Text = "";
				txtGueltigAb2.Text = "";
				txtGueltigBis.Text = "";
			}
			if (rgGueltigkeitVollmacht.SelectedIndex == 1)
			{
				txtGueltigAb.Enabled = true;
				txtGueltigAb2.Enabled = false;
				txtGueltigBis.Enabled = false;
				txtGueltigAb2.Text = "";
				txtGueltigBis.Text = "";
			}
			if (rgGueltigkeitVollmacht.SelectedIndex == 2)
			{
				txtGueltigAb.Enabled = false;
				txtGueltigAb2.Enabled = true;
				txtGueltigBis.Enabled = true;
				txtGueltigAb.Text = "";
			}
		}

		/// <summary>
		/// DateTime.MinValue counts as no date, so the text is blanked instead of showing that
		/// date.
		/// </summary>
		private void txtValidFrom2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtGueltigAb2.DateTime == DateTime.MinValue)
				txtGueltigAb2.Text = String.Empty;
		}

		private void txtValidFrom_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtGueltigAb.DateTime == DateTime.MinValue)
				txtGueltigAb.Text = String.Empty;

		}

		private void txtValidTo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (txtGueltigBis.DateTime == DateTime.MinValue)
				txtGueltigBis.Text = String.Empty;
		}

		/// <summary>
		/// Cancelling keeps the calendar closed, so dates can only be typed through the mask.
		/// </summary>
		private void txtValidFrom_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void txtValidFrom2_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void txtValidTo_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
		}

		private void labelControl1_Click(object sender, EventArgs e)
		{

		}

		private void xtraScrollableControl1_Click(object sender, EventArgs e)
		{

		}
	}
}
