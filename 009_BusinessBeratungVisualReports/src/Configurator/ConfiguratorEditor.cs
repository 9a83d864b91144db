/*
 * Fills a DevExpress tree list and a combo box from a monthly reporting configuration. The public
 * entry adds one root node and one combo item per evaluation, then hands each position to a
 * private helper. The helper appends a child node and folds that position's checked state into a
 * running flag. The caller uses the final flag to check or uncheck the root.
 */
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using Business.Beratung.VisualReports.Model;

namespace Business.Beratung.VisualReports.Configurator
{
    class ConfiguratorEditor
    {
        public void SetTreeListView(MRConfiguration mRConfiguration, DevExpress.XtraTreeList.TreeList auswertungsTreeList, ComboBoxEdit comboBoxAuswertung)
        {
            Metadata metaData = null;

            if (mRConfiguration.MonatsReportingData != null && mRConfiguration.MonatsReportingData.KopfDaten != null && mRConfiguration.MonatsReportingData.KopfDaten.metadata != null)
            {
                metaData = mRConfiguration.MonatsReportingData.KopfDaten.metadata;
            }
            // Returning here leaves both the tree and the combo box unchanged when there is no
            // reporting data.
            if (mRConfiguration.MonatsReportingData == null)
            {
                return;
            }
            foreach (Auswertung auswertung in mRConfiguration.MonatsReportingData.Auswertungen)
            {
                // A parent id of -1 appends at root level; the UUID sits in the second column.
                TreeListNode auswertungsNode = auswertungsTreeList.AppendNode(new object[] { auswertung.Name, auswertung.UUID }, -1);
                // Starts true so that an evaluation whose lists are both empty still ends with a
                // checked root.
                bool allChildNodesChecked = true;
                comboBoxAuswertung.Properties.Items.Add(auswertung);

                bool visible = true;
                // Standard positions take precedence, and forecast positions are shown only when
                // there are no standard ones.
                if (auswertung.Positionen != null && auswertung.Positionen.Count > 0)
                {
                    // Standardauswertungen
                    foreach (var position in auswertung.Positionen)
                    {
                        // The flag is threaded through every call, so one unchecked position
                        // unchecks the root.
                        allChildNodesChecked = SetNode(position, auswertungsNode, allChildNodesChecked, visible, auswertungsTreeList);
                    }
                }
                else if (auswertung.PositionenHochrechnung != null && auswertung.PositionenHochrechnung.Count > 0)
                {
                    // HochrechnungsAuswertungen
                    foreach (Auswertungsposition position in auswertung.PositionenHochrechnung)
                    {
                        if (metaData != null)
                        {
                            allChildNodesChecked = metaData.wwwBWA;
                        }

                        allChildNodesChecked = SetNode(position, auswertungsNode, allChildNodesChecked, visible, auswertungsTreeList);
                    }
                }

                auswertungsNode.Checked = allChildNodesChecked;
            }
        }

        /// <summary>
        /// The second column holds the position's hash code string, where root nodes hold a UUID.
        /// </summary>
        private bool SetNode(Auswertungsposition auswertungsPosition, TreeListNode parentNode, bool allChildNodesChecked, bool nodeVisible, DevExpress.XtraTreeList.TreeList auswertungsTreeList)
        {
            TreeListNode node = auswertungsTreeList.AppendNode(new object[] {
                                            auswertungsPosition.PositionName,
                                            auswertungsPosition.GetHashCode().ToString()
                                            }, parentNode.Id);
            node.Checked = auswertungsPosition.Checked;
            node.Visible = nodeVisible;

            // Once false, the flag stays false. For example, positions checked true, false, true
            // give true, then false, then false.
            if (allChildNodesChecked == true)
            {
                allChildNodesChecked = auswertungsPosition.Checked;
            }

            return allChildNodesChecked;
        }

        public void SavePosition()
        {

        }
    }
}
