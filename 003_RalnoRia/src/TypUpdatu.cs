namespace RalnoRia
{
    /// <summary>
    /// Druh aktualizace struktury dat (frmMain.ZobrazFrmUpdateStrukturySQL, frmUpdateStrukturySQL)
    /// </summary>
    public enum TypUpdatu
    {
        CfgDB,
        FiremniDB
    }
}
