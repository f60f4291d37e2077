// TEMPORARY build aid (issue 7), not project code: empty partial declarations of the forms that
// ClassGlobalniPromenne names but that are not in the build yet. Whoever brings form X into the
// build deletes X's line here (a non-partial form such as frmMailyNacteniMK clashes with it).
// The file goes when the last line has gone.
namespace RalnoRia
{
    public partial class frmMain : System.Windows.Forms.Form { }
    public partial class frmMailyZpracovani : System.Windows.Forms.Form { }
    public partial class frmSeznamPrichoduOdchodu : System.Windows.Forms.Form { }
    public partial class frmDochazkaSouhrn : System.Windows.Forms.Form { }
    public partial class frmDochazkaDenni : System.Windows.Forms.Form { }
    public partial class frmDochazkaDenniVsichniZamestnanci : System.Windows.Forms.Form { }
    public partial class frmAbsence : System.Windows.Forms.Form { }
    public partial class frmAbsenceSouhrn : System.Windows.Forms.Form { }
    public partial class frmMailyNacteni : System.Windows.Forms.Form { }
    public partial class frmMailyNacteniMK : System.Windows.Forms.Form { }
    public partial class frmNastaveni_UzivatelskaPrava : System.Windows.Forms.Form { }
    public partial class frmNastaveni_SeznamZamestnancu : System.Windows.Forms.Form { }
    public partial class frmUpdateStrukturySQL : System.Windows.Forms.Form { }
}
