namespace Business.Beratung.VisualReports.Helper
{
    public static class TranslationTerms
    {
        public static string aufEinenBlickPOID = "@atAGlance";
        public static string erfolgsrechnungPOID = "@incomeStatement";
        public static string ertraegeImDetailPOID = "@incomeInDetail";
        public static string aufwendungenImDetailPOID = "@expensesInDetail";
        public static string liquiditaetsentwicklungPOID = "@liquidityDevelopment";
        public static string entnahmenImDetailPOID = "@withdrawalsInDetail";
        public static string bWAHochrechnungPOID = "@bWAProjection";
        public static string praxiseinnahmenPOID = "@practiceIncome";
        public static string praxisausgabenPOID = "@practiceExpenditures";
        public static string betriebseinnahmenPOID = "@operatingIncome";
        public static string betriebsausgabenPOID = "@operatingExpenses";
        /// <summary>
        /// Fields are static and writable, so an assignment anywhere changes the key for every
        /// later report in the process.
        /// </summary>
        public static string bilanzPOID = "@balance";
        public static string gewinnUndVerlustPOID = "@profitAndLosst";
        public static string gewinnverwendungPOID = "@appropriationOfProfits";
        public static string liquiditaetPOID = "@liquidity";
        public static string entnahmenPOID = "@withdrawals";
        public static string einnahmenUeberschussPOID = "@revenueSurplus";
        public static string steuerlicheKorrekturenPOID = "@taxAdjustments";
    }
}
