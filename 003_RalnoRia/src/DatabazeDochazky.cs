/*
 * Plain data holder pairing an integer DatabazeID with two string values, Firma and DatabazeJmeno.
 */
using System.Data.SqlClient;

namespace RalnoRia
{
    public class DatabazeDochazky
    {
        public int DatabazeID { get; set; }
        public string Firma { get; set; }
        public string DatabazeJmeno { get; set; }

        /// <summary>
        /// Sets nothing, so Firma and DatabazeJmeno start null and DatabazeID zero until assigned.
        /// </summary>
        public DatabazeDochazky()
        {

        }
    }
}
