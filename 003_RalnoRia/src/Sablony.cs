/*
 * Two plain data classes with no logic: both hold the same int, string and three bool properties,
 * the first adds a TimeSpan and the second four more bools, and nothing here converts one to the
 * other.
 */
namespace RalnoRia {
    
    
    /// <summary>
    /// PocitaneUdalostiDochazky
    /// </summary>
    public class PocitaneUdalostiDochazky {
        
        public int TypPrichoduOdchoduID { get; set; }

        public string TypPrichoduOdchodu { get; set; }

        public bool ZapocitavatDoPracovniDoby { get; set; }

        public bool ZapocitavatDoPrestavek { get; set; }

        public bool ZapocitavatDoPreruseni { get; set; }

        /// <summary>
        /// Starts as TimeSpan.Zero; the class neither computes nor checks it, so its value is
        /// whatever a caller assigns.
        /// </summary>
        public System.TimeSpan CasSouhrn { get; set; }        
        
    }
    
    
    /// <summary>
    /// TypPrichoduOdchodu1
    /// </summary>
    public class TypPrichoduOdchodu1 {
        
        public int TypPrichoduOdchoduID { get; set; }

        public string TypPrichoduOdchodu { get; set; }

        public bool Prichod { get; set; }

        public bool Odchod { get; set; }

        public bool ZapocitavatDoPracovniDoby { get; set; }

        public bool ZapocitavatDoPrestavek { get; set; }

        public bool ZapocitavatDoPreruseni { get; set; }

        public bool AutomatickePrestavky { get; set; }

        public bool BezvyznamovaUdalost { get; set; }

    }
}
