/*
 * Delegate for a read-completed notification; plain EventArgs carries no result data.
 */
namespace Norvador.PICkit3
{
    using System;

    public delegate void ReadOperationCompletedEventHandler(object sender, EventArgs e);
}
