using System;

namespace SelroFen
{
    /// <summary>
    /// Pairs one hot key action of a window with the handler that carries it out, usually the
    /// Click handler of the button or menu item that does the same thing.
    /// </summary>
    public class HotKeyFunctionEntry
    {
        public delegate void HotKeyEventHandler(object sender, EventArgs e);

        public HotKeyDefinitions.KeyFunctions KeyFunction;
        public HotKeyEventHandler Handler;

        public HotKeyFunctionEntry(HotKeyDefinitions.KeyFunctions keyFunction, HotKeyEventHandler handler)
        {
            KeyFunction = keyFunction;
            Handler = handler;
        }
    }
}
