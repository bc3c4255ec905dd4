/*
 * Swaps the static factory objects behind Desk.ApGui, Desk.Project and Desk.Help so tests can put
 * substitutes in their place.
 */
namespace Ixritra.DeskMocking
{
    public static class Mocking
    {
        public static void Clear()
        {
            // After Clear, Create and Show on these three classes throw InvalidOperationException
            // until an interface is set again.
            Desk.ApGui.SetInterface(null);
            Desk.Project.SetInterface(null);
            Desk.Help.SetInterface(null);
        }
        public static void Revert()
        {
            // Restores the same default implementations the three classes hold at type load.
            Desk.ApGui.SetInterface(new Desk.ApGuiMethodsImplementation());
            Desk.Project.SetInterface(new Desk.ProjectMethodsImplementation());
            Desk.Help.SetInterface(new Desk.HelpMethodsImplementation());
        }
        public static void SetInterface(IApGuiMethods i)
        {
            Desk.ApGui.SetInterface(i);
        }
        public static void SetInterface(IProjectMethods i)
        {
            Desk.Project.SetInterface(i);
        }
        public static void SetInterface(IHelpMethods i)
        {
            Desk.Help.SetInterface(i);
        }
    }
}
