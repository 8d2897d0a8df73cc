/*
 * Value type bundling three unsigned voltage values, copied whole on assignment.
 */
namespace Norvador.PICkit3
{
    public struct SystemVoltages
    {
        public uint Vpp;
        public uint Vdd;
        public uint VddTarget;
    }
}
