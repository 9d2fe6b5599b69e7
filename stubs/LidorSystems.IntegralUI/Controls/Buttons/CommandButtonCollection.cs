// Stand-in for LidorSystems.IntegralUI.Controls.Buttons (a commercial WinForms control suite): the
// list of CommandButtons a control shows in its button strip.
using LidorSystems.IntegralUI.Collections;

namespace LidorSystems.IntegralUI.Controls.Buttons
{
    public class CommandButtonCollection : ObjectCollection
    {
        public CommandButtonCollection(object owner) : base(owner)
        {
        }
    }
}
