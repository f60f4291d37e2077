/*
 * Computes an employee's planned working time for a day from the daily workload hours, and gives
 * zero when that value is not positive.
 */
using System;
using System.Data.SqlClient;

using mirator;

namespace RalnoRia;

class ClassPlanovacSmen
{
  #region Planovani
  /// <summary>
  /// Vraci denni pracovni dobu zamestnance pro urcity den
  /// </summary>
  public static TimeSpan DenniPlanZamestnance(DateTime datDatum, ClassZamestnanci.Zamestnanec myZamestnanec)
  {
    TimeSpan tsDenniPrace = TimeSpan.Zero;

    if (myZamestnanec.dblDenniUvazek.Value > 0)
    {
      // For example, 7.5 gives 7 h 30 min.
      tsDenniPrace = TimeSpan.FromHours(myZamestnanec.dblDenniUvazek.Value);
    }

    return tsDenniPrace;
  }
  #endregion Planovani
  
}
