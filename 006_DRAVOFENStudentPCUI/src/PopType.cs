/*
 * Kinds of charge popup; ViewAnalysis passes FuncCharge to VipAlert.
 */
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    public enum PopType
    {
        ContentCharge,
        FuncCharge
    }
}
