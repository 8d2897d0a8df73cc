/*
 * Static fields hold shared references to three forms, reachable anywhere.
 */
namespace Norvador.PICkit3
{
    public static class OpenForms
    {
        public static FormPICkit3 Main;
        public static FormSSS SSS;
        public static DialogProgrammerToGo PTG;
    }
}
