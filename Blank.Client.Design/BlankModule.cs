/*
 * Builds qualified name constants: MyShell's global name joins the module prefix to its own short
 * name.
 */
namespace Blank
{
    /// <summary>
    /// Module static class
    /// </summary>
    internal static class BlankModule
    {
        public const string Name = "Blank";
        private const string ModulePrefix = Name + ":";

        public static class MyShell
        {
            private const string Name = "MyShell";
            /// <summary>
            /// Inner Name shadows the module's Name, so this yields "Blank:MyShell".
            /// </summary>
            public const string GlobalName = BlankModule.ModulePrefix + Name;
        }
    }
}
