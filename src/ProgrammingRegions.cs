/*
 * Bit flags over uint naming memory regions; values combine with bitwise OR so one value can
 * select several regions at once.
 */
namespace Norvador.PICkit3
{
    using System;

    [Flags]
    public enum ProgrammingRegions : uint
    {
        ProgramMemory = 1,
        DataEeprom = 2,
        UserIdMem = 4,
        ConfigMem = 8,
        TestMem = 0x10,
        OscCalMem = 0x20,
        ProgExec = 0x40,
        DebugExec = 0x80,
        BootConfig = 0x100,
        AuxMemory = 0x200
    }
}
