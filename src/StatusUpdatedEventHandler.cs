/*
 * Delegate for status events whose details arrive in StatusUpdatedEventArgs.
 */
namespace Norvador.PICkit3
{
    public delegate void StatusUpdatedEventHandler(object sender, StatusUpdatedEventArgs e);
}
