namespace RalnoRia
{
    static partial class ClassSpolecneMetody
    {
        /// <summary>
        /// Interval automatického stahování dat v minutách (0 = vypnuto).
        /// </summary>
        public static void NastavTimerStahovaniDat(int intMinuty)
        {
            ClassGlobalniPromenne.bolStahovatDataPoIntervalu = intMinuty > 0;
            if (ClassGlobalniPromenne.pubfrmMain == null) return;
            ClassGlobalniPromenne.pubfrmMain.timer_StazeniDat.Enabled = intMinuty > 0;
            if (intMinuty > 0) ClassGlobalniPromenne.pubfrmMain.timer_StazeniDat.Interval = intMinuty * 60000;
        }

        /// <summary>
        /// Po stažení dat: stav dat ve stavovém řádku a obnovení souhrnů při jejich aktivaci.
        /// </summary>
        public static void RefreshDataPoStazeniMailu()
        {
            ClassZpracovaniObsahuMailu.NastavStavDatK_InToolStrip();
            ClassGlobalniPromenne.bolfrmDochazkaSouhrnRefreshData = true;
            ClassGlobalniPromenne.bolfrmAbsenceSouhrnRefreshData = true;
        }
    }
}
