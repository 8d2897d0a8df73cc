/*
 * Delegate signature for progress events, reusing ProgressChangedEventArgs from
 * System.ComponentModel.
 */
namespace Norvador.PICkit3
{
    using System.ComponentModel;

    public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);
}
