// TEMPORARY build aid (issue 7), not project code: empty partial declarations of the forms that
// ClassGlobalniPromenne names but that are not in the build yet. Whoever brings form X into the
// build deletes X's line here (a non-partial form such as frmMailyNacteniMK clashes with it).
// The file goes when the last line has gone.
namespace RalnoRia
{
    public partial class frmMailyZpracovani : System.Windows.Forms.Form { }
    public partial class frmMailyNacteniMK : System.Windows.Forms.Form { }
}
