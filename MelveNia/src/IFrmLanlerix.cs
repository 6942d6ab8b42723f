/*
 * Declares two members a screen implements: one that initialises it and one that returns a check
 * result.
 */
using System.Windows.Forms;
using Noogen.Validation;

namespace MelveNia
{
    public interface IFrmLanlerix
    {
        void InitialiseerScherm();
        bool ControleScherm();
    }
}
