/*
 * Declares the class ClassUpdateAplikace, which has no members.
 */
using System.Windows.Forms;
using mirator;

namespace EvvoVel
{
    class ClassUpdateAplikace
    {
    }
}
