/*
 * Flag values, each a distinct bit, so several failures combine.
 */
namespace Norvador.PICkit3
{
    using System;

    [Flags]
    public enum OpFailureSpecialCases
    {
        DeviceCodeProtected = 1,
        DevFlshCntrlrFailure = 2,
        BadOscCal = 4,
        UnderVoltage = 8
    }
}
