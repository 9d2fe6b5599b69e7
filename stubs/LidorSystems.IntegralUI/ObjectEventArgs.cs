// Stand-in for the event types of LidorSystems.IntegralUI (a commercial WinForms control suite):
// ObjectEventArgs/ObjectClickEventArgs carry the page, node or column an event is about.
using System;

namespace LidorSystems.IntegralUI
{
    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public delegate void ObjectClickEventHandler(object sender, ObjectClickEventArgs e);

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object obj)
        {
            Object = obj;
        }

        public object Object { get; }
    }

    public class ObjectClickEventArgs : ObjectEventArgs
    {
        public ObjectClickEventArgs(object obj) : base(obj)
        {
        }
    }

    public enum VerticalAlignment
    {
        Middle,
        Top,
        Bottom
    }
}
