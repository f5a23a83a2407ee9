/*
 * Builds the shell's global name from the module name, a colon and its own name: "Blank:MyShell".
 */
namespace Blank
{
    static class BlankModule
    {
        public const string Name = "Blank";

        const string ModulePrefix = Name + ":";
        public static class MyShell
        {
            const string Name = "MyShell";
            public const string GlobalName = ModulePrefix + Name;
        }

    }
}
