/*
 * Declares two delegate types with the standard (sender, EventArgs) signature for connect and
 * disconnect events.
 */
using System;

namespace Norvador.PICkit3
{
    public delegate void ConnectedEventHandler(object sender, EventArgs e);
    public delegate void DisconnectedEventHandler(object sender, EventArgs e);
}
