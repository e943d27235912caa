using System;
using System.Windows.Forms;


namespace MachiCharTool.Emulator.Forms
{
    /// <summary>Sends a general error with any exceptions.</summary>
    /// <param name="Ex">Exceptions generated from an error.</param>
    public delegate void ErrorCallBack(Exception Ex);
}
