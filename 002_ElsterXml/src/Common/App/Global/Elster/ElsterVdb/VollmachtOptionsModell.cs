using System;
using System.Collections.Generic;

namespace Common.App.Global.Elster.ElsterVdb
{
    /// <summary>
    /// Die Optionen einer Bekanntgabe-Vollmacht, wie sie der <see cref="VdbAnzeigeBerechtigungDialog"/> erfasst.
    /// </summary>
    public class VollmachtOptionsModell
    {
        /// <summary>Ausgeschlossene Steuerarten und Verfahren.</summary>
        public List<string> AusschlussSteuerartenUndVerfahren { get; set; }

        public bool UntervollmachtenMoeglich { get; set; }

        public bool BVEntgegennahmeSteuerbescheide { get; set; }

        public bool BVEntgegennahmeMahnungen { get; set; }

        public bool DivaTeilnahme { get; set; }

        public bool UnbeschraenkteAbrufbefugnis { get; set; }

        /// <summary>True: alle früheren Vollmachten erlöschen.</summary>
        public bool ErloeschenVollmacht { get; set; }

        /// <summary>Beginn der Vollmacht; null: unbefristet.</summary>
        public DateTime? VollmachtsDauerVon { get; set; }

        /// <summary>Ende der Vollmacht; null: ohne Ende.</summary>
        public DateTime? VollmachtsDauerBis { get; set; }
    }
}
